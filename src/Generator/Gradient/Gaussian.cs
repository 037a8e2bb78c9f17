/*
 * Stamps a round falloff onto a square of side iDiameter whose top-left corner is (iX,iY). Each
 * cell is blended between the edge and centre values by a weight from Interpolate.GaussianAlpha.
 * Cells that fall off the map are skipped, so the square may hang partly or wholly outside it.
 */
using QUAMERA.HMES.Filter;

namespace QUAMERA.HMES.Generator.Gradient
{
	internal class Gaussian
		{
		public const int XY_MINIMUM = -1000000;
		public const int XY_MAXIMUM = 1000000;
		public const int XY_DEFAULT = 0;

		public const int DIAMETER_MINIMUM = 1;
		public const int DIAMETER_MAXIMUM = 1000000;
		public const int DIAMETER_DEFAULT = 1;

		public const float SIGMA_MINIMUM = 0.25f;
		public const float SIGMA_MAXIMUM = 10.0f;
		public const float SIGMA_DEFAULT = 2.0f;

		public const float VALUE_MINIMUM = 0.0f;
		public const float VALUE_MAXIMUM = 100.0f;
		public const float VALUE_DEFAULT = 50.0f;

		public const bool FILLOUTSIDE_DEFAULT = false;

		public void Execute(Datamap cDatamap,int iX,int iY,int iDiameter,float fSigma,
			float fCenterValue,float fEdgeValue,bool nFillOutside,float fFillValue)

			{
			if(Datamap.IsNullOrEmpty(cDatamap))
				return;

			if(iX < XY_MINIMUM)
				iX = XY_MINIMUM;

			if(iX > XY_MAXIMUM)
				iX = XY_MAXIMUM;

			if(iY < XY_MINIMUM)
				iY = XY_MINIMUM;

			if(iY > XY_MAXIMUM)
				iY = XY_MAXIMUM;

			if(iDiameter < DIAMETER_MINIMUM)
				iDiameter = DIAMETER_MINIMUM;

			if(iDiameter > DIAMETER_MAXIMUM)
				iDiameter = DIAMETER_MAXIMUM;

			if(fSigma < SIGMA_MINIMUM)
				fSigma = SIGMA_MINIMUM;

			if(fSigma > SIGMA_MAXIMUM)
				fSigma = SIGMA_MAXIMUM;

			if(fCenterValue < VALUE_MINIMUM)
				fCenterValue = VALUE_MINIMUM;

			if(fCenterValue > VALUE_MAXIMUM)
				fCenterValue = VALUE_MAXIMUM;

			if(fEdgeValue < VALUE_MINIMUM)
				fEdgeValue = VALUE_MINIMUM;

			if(fEdgeValue > VALUE_MAXIMUM)
				fEdgeValue = VALUE_MAXIMUM;

			if(fFillValue < VALUE_MINIMUM)
				fFillValue = VALUE_MINIMUM;

			if(fFillValue > VALUE_MAXIMUM)
				fFillValue = VALUE_MAXIMUM;

			int a,b,c,d;
			float e,f,g;

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			float[][] fArray = cDatamap.Array;

			// Filling first lets the stamp overwrite the background inside the square.
			if(nFillOutside)
				cDatamap.Fill(fFillValue);

			// e is the radius; g, the radius divided by sigma, is passed with it to the weight
			// function.
			e = ((float)iDiameter)*0.5f;
			g = e/fSigma;

			for(b = 0;b < iDiameter;b++)
				{
				for(a = 0;a < iDiameter;a++)
					{
					c = a+iX;
					d = b+iY;

					if(c >= 0 && d >= 0 && c < iWidth && d < iLength)
						{
						// Samples at the cell centre, hence the half-cell offsets.
						f = HMES.Filter.Interpolate.GaussianAlpha((float)a+0.5f,(float)b+0.5f,e,g);

						// Only weights up to 1 are blended; cells with a larger weight keep their
						// value unless nFillOutside is set.
						if(f <= 1.0f)
							fArray[d][c] = Filter.Interpolate.Linear(fEdgeValue,fCenterValue,f);

						else if(nFillOutside)
							fArray[d][c] = fFillValue;
						}
					}
				}

			cDatamap.CalculateProperties();
			}
		}
	}
