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
				decimal temp = decimal.Parse(value.ToString());
				bool flag2 = temp < this.minValue;
				if (flag2)
				{
					bool flag3 = false;
					decimal num = this.minValue;
					return new ValidationResult(flag3, "数值要大于等于" + num.ToString() + "!");
				}
				bool flag4 = temp > this.maxValue;
				if (flag4)
				{
					bool flag5 = false;
					decimal num = this.maxValue;
					return new ValidationResult(flag5, "数值要小于等于" + num.ToString() + "!");
				}
			}
			catch
			{
				bool flag6 = false;
				string[] array = new string[5];
				array[0] = "数值要在";
				int num2 = 1;
				decimal num = this.minValue;
				array[num2] = num.ToString();
				array[2] = "和";
				int num3 = 3;
				num = this.maxValue;
				array[num3] = num.ToString();
				array[4] = "之间!";
				return new ValidationResult(flag6, string.Concat(array));
			}
			return new ValidationResult(true, null);
		}
	}
}
