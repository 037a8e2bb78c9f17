/*
 * Fills a rectangle with a linear gradient at any angle. A straight vertical gradient is drawn
 * into a scratch map sized from the rotated rectangle's bounds plus four cells per dimension; that
 * map is rotated by fDegrees and its centre is copied into the target rectangle. Cells outside the
 * rectangle keep their values unless the whole map was filled first.
 */
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Generator.Gradient
{
	internal class Linear
		{
		public const int XY_MINIMUM = 0;
		public const int XY_MAXIMUM = 1000000;
		public const int XY_DEFAULT = 0;

		public const int SIZE_MINIMUM = 0;
		public const int SIZE_MAXIMUM = 1000000;
		public const int SIZE_DEFAULT = 1;

		public const float DEGREES_MINIMUM = 0.0f;
		public const float DEGREES_MAXIMUM = 360.0f;
		public const float DEGREES_DEFAULT = 0.0f;

		public const float VALUE_MINIMUM = 0.0f;
		public const float VALUE_MAXIMUM = 100.0f;
		public const float VALUE_DEFAULT = 50.0f;

		public const bool FILLOUTSIDE_DEFAULT = false;

		/// <summary>
		/// Helpers reused on every call; Execute keeps no other state between calls.
		/// </summary>
		Vertical m_cVertical = new Vertical();
		Rotate m_cRotate = new Rotate();

		public void Execute(Datamap cDatamap,int iX,int iY,int iWidth,int iLength,float fDegrees,
			float fStartValue,float fEndValue,bool nFillOutside,float fFillValue)

			{
			int a,b,c,d,e,f,g,h,i;
			Datamap cRotate = new Datamap();

			if(Datamap.IsNullOrEmpty(cDatamap))
				return;

			int iMaxWidth = cDatamap.Width;
			int iMaxLength = cDatamap.Length;
			float[][] fArray = cDatamap.Array;

			if(iX < 0)
				iX = 0;

			if(iX > iMaxWidth-1)
				iX = iMaxWidth-1;

			if(iY < 0)
				iY = 0;

			if(iY > iMaxLength-1)
				iY = iMaxLength-1;

			if(iWidth < 0)
				iWidth = 0;

			if(iWidth > iMaxWidth)
				iWidth = iMaxWidth;

			if(iLength < 0)
				iLength = 0;

			if(iLength > iMaxLength)
				iLength = iMaxLength;

			if(fDegrees < DEGREES_MINIMUM)
				fDegrees = DEGREES_MINIMUM;

			if(fDegrees > DEGREES_MAXIMUM)
				fDegrees = DEGREES_MAXIMUM;

			if(fStartValue < VALUE_MINIMUM)
				fStartValue = VALUE_MINIMUM;

			if(fStartValue > VALUE_MAXIMUM)
				fStartValue = VALUE_MAXIMUM;

			if(fEndValue < VALUE_MINIMUM)
				fEndValue = VALUE_MINIMUM;

			if(fEndValue > VALUE_MAXIMUM)
				fEndValue = VALUE_MAXIMUM;

			if(fFillValue < VALUE_MINIMUM)
				fFillValue = VALUE_MINIMUM;

			if(fFillValue > VALUE_MAXIMUM)
				fFillValue = VALUE_MAXIMUM;

			if(nFillOutside)
				cDatamap.Fill(fFillValue);

			if(iWidth == 0)
				return;

			if(iLength == 0)
				return;

			Arrayx.GetRotatedArrayDimensions(iWidth,iLength,fDegrees,out h,out i);

			h += 4;
			i += 4;

			// If the scratch map cannot be allocated, the method returns with only the optional
			// fill applied.
			if(!cRotate.Allocate(h,i))
				return;

			// The vertical gradient must be drawn before the rotation, which then turns it by
			// fDegrees.
			m_cVertical.Execute(cRotate,0,0,h,i,fStartValue,fEndValue,false,0.0f);
			m_cRotate.Bilinear(cRotate,fDegrees,true,Rotate.EFillStyle.Custom,VALUE_MAXIMUM,null);
			// The offsets centre the target rectangle in the scratch map: a scratch width of 108
			// and a rectangle width of 100 give g = 4.
			g = (h-iWidth)/2;
			int iRotateY = (i-iLength)/2;

			c = iX+iWidth;
			d = iY+iLength;

			if(iX < 0)
				iX = 0;

			if(iY < 0)
				iY = 0;

			if(c > iMaxWidth)
				c = iMaxWidth;

			if(d > iMaxLength)
				d = iMaxLength;

			f = iRotateY;

			for(b = iY;b < d;b++)
				{
				e = g;

				for(a = iX;a < c;a++)
					{
					// Scratch reads are bounds-checked, and target cells with no matching scratch
					// cell are left unchanged.
					if(f >= 0 && f < i)
						{
						if(e >= 0 && e < h)
							fArray[b][a] = cRotate.Array[f][e];
						}

					e++;
					}

				f++;
				}

			cDatamap.CalculateProperties();
			cRotate.Release();
			cRotate = null;
			}
		}
	}
