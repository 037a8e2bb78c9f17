/*
 * Provides gradient noise in one, two and three dimensions from static tables that the static
 * constructor builds once. The tables are a shuffled permutation of 0..255 plus random gradients,
 * scalar for 1D and unit vectors for 2D and 3D. Each Noise call splits its coordinates into a
 * lattice cell and a fraction, hashes the cell corners through the permutation to pick gradients,
 * and blends the corners with a smoothstep curve. No fixed seed is given, so the tables differ
 * between runs.
 */
namespace QUAMERA.HMES.Generator.Texture
{
	internal static class Common 
	{
		private const int B = 0x100;
		private const int BM = 0xff;
		private const int N = 0x1000;

		private static System.Random m_Random;
		private static int[] p;
		private static float[] g1;
		private static float[][] g2;
		private static float[][] g3;

		// --------------------------------------------------------------------------------
		static Common()
		{
			m_Random = new System.Random();

			// Each table holds 514 entries. Because the upper half duplicates the lower, index
			// sums such as p[i + by0], up to 510, stay in range without a second mask.
			p   = new int[B + B + 2];
			g1  = new float[B + B + 2];
			g2  = new float[B + B + 2][];
			g3  = new float[B + B + 2][];

			Init();
		}
		public static float Noise1D(float x)
		{
			// Adding 4096 keeps t positive for x above -4096, so the int cast acts as a floor. For
			// x 2.25, b0 is 2, b1 is 3, r0 is 0.25 and r1 is -0.75.
			float t = x + N;
			int b0 = ((int)t) & BM;
			int b1 = (b0+1) & BM;
			float r0 = t - (int)t;
			float r1 = r0 - 1.0f;
			float sx = sCurve(r0);
			float u = r0 * g1[p[b0]];
			float v = r1 * g1[p[b1]];

			return 2.3f * Lerp(sx, u, v);
		}
		public static float Noise2D(float x, float y)
		{
			float t = x + N;
			int bx0, bx1;
			float rx0, rx1, ry0, ry1, sy, sx, a, b;
			int by0, by1, b00, b10, b01, b11;
			float[] q;
			int i, j;
		
			bx0 = ((int)t) & BM;
			bx1 = (bx0+1) & BM;
			rx0 = t - (int)t;
			rx1 = rx0 - 1.0f;
			t = y + N;
			by0 = ((int)t) & BM;
			by1 = (by0+1) & BM;
			ry0 = t - (int)t;
			ry1 = ry0 - 1.0f;
		
			i = p[bx0];
			j = p[bx1];
		
			b00 = p[i + by0];
			b10 = p[j + by0];
			b01 = p[i + by1];
			b11 = p[j + by1];
		
			sx = sCurve(rx0);
			sy = sCurve(ry0);
			
			q = g2[b00];
			a = rx0 * q[0] + ry0 * q[1];
			q = g2[b10];
			b = rx1 * q[0] + ry0 * q[1];
			float near = Lerp(sx, a, b);
			
			q = g2[b01];
			a = rx0 * q[0] + ry1 * q[1];
			q = g2[b11];
			b = rx1 * q[0] + ry1 * q[1];
			float far = Lerp(sx, a, b);

			return 1.5f * Lerp(sy, near, far);
		}
		public static float Noise3D(float x, float y, float z)
		{
			float t = x + N;
			int b0, b1;
			float r0, r1;
			int bx0, bx1, by0, by1;
			float rx0, rx1, ry0, ry1, rz0, rz1;
			int i, j;
			int b00, b10;
			int b01, b11;

			float[] q;
			float sy, sx, sz, a, b, c, d, u, v;
		
			// Here b0 and b1 index along x, bx along y and by along z. Each corner gradient is g3
			// at a hashed xy value plus the z index.
			b0 = ((int)t) & BM;
			b1 = (b0+1) & BM;
			r0 = t - (int)t;
			r1 = r0 - 1.0f;
		
			t = y + N;
			bx0 = ((int)t) & BM;
			bx1 = (bx0+1) & BM;
			rx0 = t - (int)t;
			rx1 = rx0 - 1.0f;
		
			t = z + N;
			by0 = ((int)t) & BM;
			by1 = (by0+1) & BM;
			ry0 = t - (int)t;
			ry1 = ry0 - 1.0f;
		
			i = p[ b0 ];
			j = p[ b1 ];
		
			b00 = p[i + bx0];
			b10 = p[j + bx0];
			b01 = p[i + bx1];
			b11 = p[j + bx1];

			sx = sCurve(r0);
			sy = sCurve(rx0);
			sz = sCurve(ry0);

			q = g3[b00 + by0];
			u = r0 * q[0] + rx0 * q[1] + ry0 * q[2];
			q = g3[b10 + by0];
			v = r1 * q[0] + rx0 * q[1] + ry0 * q[2];
			a = Lerp(sx, u, v);

			q = g3[b01 + by0];
			u = r0 * q[0] + rx1 * q[1] + ry0 * q[2];
			q = g3[b11 + by0];
			v = r1 * q[0] + rx1 * q[1] + ry0 * q[2];
			b = Lerp(sx, u, v);

			float near = Lerp(sy, a, b);

			q = g3[b00 + by1];
			u = r0 * q[0] + rx0 * q[1] + ry1 * q[2];
			q = g3[b10 + by1];
			v = r1 * q[0] + rx0 * q[1] + ry1 * q[2];
			c = Lerp(sx, u, v);

			q = g3[b01 + by1];
			u = r0 * q[0] + rx1 * q[1] + ry1 * q[2];
			q = g3[b11 + by1];
			v = r1 * q[0] + rx1 * q[1] + ry1 * q[2];
			d = Lerp(sx, u, v);

			float far = Lerp(sy, c, d);

			return 1.5f * Lerp(sz, near, far);
		}
		
		private static void Init()
		{
			int i, j;
			
			for (i=0; i<(B+B+2); i++) 
			{
				g2[i] = new float[2];
			}
			for (i=0; i<(B+B+2); i++)
			{
				g3[i] = new float[3];
			}
			
			for (i=0; i<B; i++) 
			{
				p[i] = i;
				
				// Each component is (Random() % 512 - 256) / 256, a value from -1 up to 255/256.
				g1[i] = (float)((Random() % (B + B)) - B) / B;
				
				for (j=0; j<2; j++)
				{
					g2[i][j] = (float)((Random() % (B + B)) - B) / B;
				}
				Normalize2D(g2[i]);
				
				for (j=0; j<3; j++)
				{
					g3[i][j] = (float)((Random() % (B + B)) - B) / B;
				}
				Normalize3D(g3[i]);
			}
			
			// Swaps every position with a random one in 0..255, which shuffles the identity
			// permutation.
			for (i=(B-1); i>=0; i--) 
			{
				int k;
				j = Random() % B;
				k = p[i];
				p[i] = p[j];
				p[j] = k;
			}
			// Copies the first 258 entries into indexes 256 to 513, so wrapped lookups see the
			// same values.
			for (i=0; i<(B+2); i++) 
			{
				p[B+i] = p[i];
				g1[B+i] = g1[i];
				
				for (j=0; j<2; j++)
				{
					g2[B+i][j] = g2[i][j];
				}
				for (j=0; j<3; j++)
				{
					g3[B+i][j] = g3[i][j];
				}
			}
		}

		public static float Lerp(float t, float a, float b)
		{
			return (a + t * (b - a));
		}
		private static void Normalize2D(float[] v)
		{
			float s = (float) System.Math.Sqrt(v[0] * v[0] + v[1] * v[1]);
			v[0] = v[0] / s;
			v[1] = v[1] / s;
		}
		private static void Normalize3D(float[] v)
		{
			float s = (float) System.Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
			v[0] = v[0] / s;
			v[1] = v[1] / s;
			v[2] = v[2] / s;
		}

		private static float sCurve(float t) 
		{
			// Computes 3t² - 2t³, which maps 0 to 0 and 1 to 1 with zero slope at both ends. For
			// example, 0.25 gives 0.15625.
			return t * t * (3f - 2f * t);
		}
		private static int Random()
		{
			return (m_Random.Next() & 0x7fffffff);
		}
	}
}
