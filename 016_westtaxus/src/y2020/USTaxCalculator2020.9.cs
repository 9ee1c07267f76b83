using west.tax;
using west.tax.us;

namespace west.tax.us.y2020
{
	public partial class USTaxCalculator2020 : USTaxCalculatorBase
	{
	}
}
