/*
 * Checks a bound input against the configurable pattern in strRegex and returns strMsg as the
 * error when it fails.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace CYVAZA.FutuTmplSet.Common.Validations
{
	public class MaxBalanceValidationRule : ValidationRule
	{
		public string strRegex { get; set; }

		public string strMsg { get; set; }

		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			try
			{
				// Null, empty, whitespace-only or non-matching text fails; IsMatch is unanchored,
				// so "^\d+$" accepts "12" and rejects "1a".
				if (value == null || string.IsNullOrEmpty(value.ToString()) || string.IsNullOrWhiteSpace(value.ToString()) || !Regex.IsMatch(value.ToString(), this.strRegex))
				{
					return new ValidationResult(false, this.strMsg);
				}
			}
			catch
			{
				// Any exception here, such as from a null or malformed strRegex, makes the value
				// count as valid.
				return new ValidationResult(true, null);
			}
			return new ValidationResult(true, null);
		}
	}
}
