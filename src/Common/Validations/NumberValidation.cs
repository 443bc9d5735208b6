/*
 * Checks that a bound input parses as a decimal inside the inclusive range minValue to maxValue,
 * naming the broken bound in the message.
 */
using System.Globalization;
using System.Windows.Controls;

namespace CYVAZA.FutuTmplSet.Common.Validations
{
	public class NumberValidation : ValidationRule
	{
		public decimal minValue { get; set; }

		public decimal maxValue { get; set; }

		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			try
			{
				// Parsing uses the current culture, not cultureInfo; null input or text like "abc"
				// ends in the catch.
				decimal temp = decimal.Parse(value.ToString());
				// With min 1 and max 100, "1" and "100" pass and "0" fails here.
				if (temp < this.minValue)
				{
					return new ValidationResult(false, "数值要大于等于" + this.minValue.ToString() + "!");
				}
				if (temp > this.maxValue)
				{
					return new ValidationResult(false, "数值要小于等于" + this.maxValue.ToString() + "!");
				}
			}
			catch
			{
				return new ValidationResult(false, "数值要在" + this.minValue.ToString() + "和" + this.maxValue.ToString() + "之间!");
			}
			return new ValidationResult(true, null);
		}
	}
}
