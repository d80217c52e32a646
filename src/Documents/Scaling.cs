/*
 * A width and height scale held as whole percentages clamped to 10–300 and exposed as factors.
 * Scale divides a size by those factors.
 */
using System.Windows;

namespace VALNEVIK.Huxley.RF.Core.Services.Documents
{
	public class Scaling
	{
		public static readonly double Multiplier = 100.0;

		public const int Min = 10;
		public const int Normal = 100;
		public const int Max = 300;

		private int _WidthPercentage = Scaling.Normal;
		private int _HeightPercentage = Scaling.Normal;

		public Scaling()
		{
			this.WidthPercentage = Scaling.Normal;
			this.HeightPercentage = Scaling.Normal;
		}

		public Scaling(int scalePercentage)
			: this(scalePercentage, scalePercentage)
		{
		}

		public Scaling(int widthPercentage, int heightPercentage)
		{
			this.WidthPercentage = widthPercentage;
			this.HeightPercentage = heightPercentage;
		}

		public int WidthPercentage
		{
			get { return _WidthPercentage; }
			set
			{
				// Out-of-range values are clamped rather than rejected: 5 becomes 10 and 500
				// becomes 300.
				if (value < Scaling.Min)
				{
					value = Scaling.Min;
				}
				else if (value > Scaling.Max)
				{
					value = Scaling.Max;
				}
				_WidthPercentage = value;
			}
		}

		public int HeightPercentage
		{
			get { return _HeightPercentage; }
			set
			{
				if (value < Scaling.Min)
				{
					value = Scaling.Min;
				}
				else if (value > Scaling.Max)
				{
					value = Scaling.Max;
				}
				_HeightPercentage = value;
			}
		}

		public double Width
		{
			// 150 percent gives a factor of 1.5.
			get { return WidthPercentage / Multiplier; }
		}

		public double Height
		{
			get { return HeightPercentage / Multiplier; }
		}

		public bool IsNormal
		{
			// Exact comparison holds, because 100 divided by 100.0 is exactly 1.0.
			get { return (Width == 1.0 && Height == 1.0); }
		}

		public Size Scale(Size size)
		{
			Size returnSize = size;
			// Divides rather than multiplies: a width of 600 at 150 percent becomes 400.
			if (Width != 1.0) { returnSize.Width /= Width; }
			if (Height != 1.0) { returnSize.Height /= Height; }
			return returnSize;
		}


	}
}
