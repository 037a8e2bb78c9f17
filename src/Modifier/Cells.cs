/*
 * Builds a cellular, Voronoi-like pattern from an existing map. Each pixel is sheared and scaled
 * into a feature space, the two nearest pseudo-random feature points are found, and the pixel
 * takes the map value sampled at the nearest point, blended toward the second point's value near
 * cell borders. Execute allocates the shared results array; getPixel then calls evaluate, which
 * fills results through checkCube, and reads results afterwards. results is therefore per-pixel
 * scratch state, and calls must not overlap. Output goes to a new Datamap whose contents are then
 * copied into the input.
 */
using System;

namespace QUAMERA.HMES.Modifier
{
	class Cells
	{
		/// <summary>
		/// Distance band over which a cell border is softened; with fadeEdges set, borders blend
		/// toward the neighbouring cell instead of toward 0.
		/// </summary>
		private float edgeThickness = 0.4f;
		private bool fadeEdges = true;
		private uint edgeColor = 0xff000000;
		/// <summary>
		/// Feature cells are about scale pixels across, and stretch divides the second axis
		/// further.
		/// </summary>
		private float scale = 16;
		private float stretch = 1;
		/// <summary>
		/// Only m00, m01, m10 and m11 are read, as the shear applied to pixel coordinates in
		/// getPixel.
		/// </summary>
		private float m00 = -0.5f, m01 = 1.5f, m02 = -1.5f, m03 = 0.5f;
		private float m10 = 1.0f, m11 = -2.5f, m12 = 2.0f, m13 = -0.5f;
		private float m20 = -0.5f, m22 = 0.5f;
		private float m30 = 0, m31 = 1.0f, m32 = 0, m33 = 0;
		private float m21 =0, m23 =0;
		/// <summary>
		/// 1 gives Manhattan distance, 2 Euclidean, and any other value the general power form in
		/// checkCube.
		/// </summary>
		public float distancePower = 2;
		/// <summary>
		/// Weights for results[i].distance in evaluate. Only the first results.Length (2) entries
		/// are read, so with {1, 0, ...} the value is the distance to the nearest point.
		/// </summary>
		private float[] coefficients = {1, 0, 0, 0};
		/// <summary>
		/// The two nearest feature points for the current pixel, kept sorted by distance.
		/// </summary>
		private Point[] results = new Point[2];
		public bool cells = false;
		public bool angular = false;
		
		
		public class Point{
			public int index;
			public float x, y;
			public float distance;
		}

		/// <summary>
		/// The results entries must exist before getPixel runs, since checkCube writes into those
		/// objects. Reading from cDatamap and writing to a separate buffer keeps every sample
		/// coming from the unmodified input.
		/// </summary>
		public void Execute(Datamap cDatamap){
			results[0] = new Point();
			results[1] = new Point();
			
			int x,y;
			Datamap dm = new Datamap();
			dm.Allocate(cDatamap.Width, cDatamap.Length);
			for (y = 0; y < (cDatamap.Length); y++)
			{
				for (x = 0; x < cDatamap.Width; x++)
				{
					dm.Array[y][x] = getPixel(x, y, cDatamap.Array, cDatamap.Width, cDatamap.Length);
				}
			}
			dm.CalculateProperties();
			cDatamap.Copy(dm);
		}
		
		public float getPixel(int x, int y, float[][] inPixels, int width, int height) {
				// Example with scale 16: pixel (16, 0) gives a = -8/16 + 1000 = 999.5 and b =
				// 16/16 + 1000 = 1001.
				float a = m00*x + m01*y;
                float b = m10*x + m11*y;

                a /= scale;
                b /= (scale * stretch);
                a += 1000; // To avoid negative values
                b += 1000;

                // This call matters for filling results; its return value is overwritten below.
                float f = evaluate(a, b);
				
                float f1 = results[0].distance;
                float f2 = results[1].distance;

                // Removes the 1000 offset and the scale, but not the shear, from the nearest
                // point, then clamps it into the map to pick the sample.
                int sx = clamp((int) ((results[0].x-1000)*scale), 0, width-1);
                int sy = clamp((int) ((results[0].y-1000)*scale), 0, height-1);

                float irgb = inPixels[sy][sx];
		
                // Border weight: with f1 = 0.3 and f2 = 0.42, 0.12 / 0.4 = 0.3 and smoothStep(0,
                // 0.4, 0.3) = 0.84375, so the pixel keeps mostly its own cell's value. When f2
                // equals f1 the weight is 0.
                f = (f2 - f1) / edgeThickness;
                f = smoothStep(0, edgeThickness, f);
                if (fadeEdges) {
                        sx = clamp((int) ((results[1].x-1000)*scale), 0, width-1);
                        sy = clamp((int) ((results[1].y-1000)*scale), 0, height-1);
                        float erot = inPixels[sy][sx];
                        // The border value is the average of both cells' samples. mixColors(f,
                        // ...) moves from that average at f = 0 to the own-cell sample at f = 1;
                        // without fadeEdges the border goes toward 0.
                        erot = mixColors(0.5f, erot, irgb);
                        irgb = mixColors(f, erot, irgb);
                } else {
                        irgb = mixColors(f, 0, irgb);
                }
            
                return irgb;
        }
		
		/// <summary>
		/// Resets both slots, checks the cube holding (x, y), and then checks only neighbours whose
		/// shared edge is nearer than the current second-nearest distance d. The (int) truncation
		/// is why getPixel adds 1000 to keep coordinates positive.
		/// </summary>
		public float evaluate(float x, float y) {
                for ( int i = 0; i < results.Length; i++ ) {
                        results[i].distance = float.PositiveInfinity;
                }

                int ix = (int) x;
                int iy = (int) y;
                float fx = x-ix;
                float fy = y-iy;

                float d = checkCube(fx, fy, ix, iy, results);
                if (d > fy) {
                        d = checkCube(fx, fy+1, ix, iy-1, results);
                }
                if (d > 1-fy) {
                        d = checkCube(fx, fy-1, ix, iy+1, results);
                }
                if (d > fx) {
                        checkCube(fx+1, fy, ix-1, iy, results);
                        if (d > fy) {
                                d = checkCube(fx+1, fy+1,   ix-1, iy-1,   results);
                        }
                        if (d > 1-fy) {
                                d = checkCube(fx+1, fy-1,   ix-1, iy+1,   results);
                        }
                }
                if (d > 1-fx) {
                        d = checkCube(fx-1,   fy,   ix+1, iy,   results);
                        if (d > fy) {
                                d = checkCube(fx-1,   fy+1,   ix+1, iy-1,   results);
                        }

                        if (d > 1-fy) {
                                d = checkCube(fx-1,   fy-1,   ix+1, iy+1,   results);
                        }
                }

                float value = 0.0f;
                for ( int i = 0; i < results.Length; i++ ) {
                        value += coefficients[i] * results[i].distance;
                }
                // Atan2 yields -π..π, so the added term lies in 0..1.
                if (angular) value += (float)Math.Atan2(y-results[0].y, x-results[0].x) / (2*(float)Math.PI) + 0.5f;
                return value;
        }
		
		private float checkCube(float x, float y, int cubeX, int cubeY, Point[] results) {
                // Seeding from the cube coordinates makes a cube yield the same points whenever it
                // is checked, so neighbouring pixels see consistent cells.
                Random rng = new Random(571 * cubeX + 23 *cubeY );
                int pointCount = 3 + rng.Next()%4;
				
                // Each cube supplies four points at random offsets within it.
                pointCount = 4;
                for ( int i = 0; i < pointCount; i++ ) {
                        float xOffset = (float)rng.NextDouble();
                        float yOffset = (float)rng.NextDouble();

                        float xDistance = Math.Abs(x - xOffset);
                        float yDistance = Math.Abs(y - yOffset);

                        float distance;
                        if ( distancePower == 1 ) {
                                distance =  xDistance + yDistance;
                        } else if ( distancePower == 2 ) {
                                distance = (float)Math.Sqrt(xDistance*xDistance + yDistance*yDistance);
                        } else {
                                distance = (float)Math.Pow(Math.Pow(xDistance, distancePower) + Math.Pow(yDistance, distancePower), 1/distancePower);
                        }

                        // Insertion sort
                        for ( int j = 0; j < results.Length; j++ ) {
                                // Keeps results sorted ascending. A point fills the first empty
                                // slot, or is inserted before the first larger distance, pushing
                                // the rest down and dropping the last. The dropped Point object is
                                // reused for the new entry.
                                if (results[j].distance == float.PositiveInfinity) {
                                        // Insert empty 
                                        Point point = results[j];
                                        point.distance = distance;
                                        point.x= cubeX + xOffset;
                                        point.y= cubeY + yOffset;
                                        results[j] = point;
                                        break;
                                }
                                if (distance < results[j].distance) {
                                        // Insert and shift the rest down one
										Point point = results[results.Length-1];
                                        for ( int k = results.Length-1; k > j; k-- )
                                                results[k] = results[k-1];
                                        point.distance = distance;
                                        point.x= cubeX + xOffset;
                                        point.y= cubeY + yOffset;
                                        results[j] = point;
                                        break;
                                }
                        }

                }
                // The second-nearest distance is returned as the bound for which neighbour cubes
                // still need checking.
                return results[1].distance;
        }
		
		public static float clamp(float x, float a, float b) {
                if (x < a) return a;
                if (x > b) return b;
                return x;
        }
		
		public static int clamp(int x, int a, int b) {
                if (x < a) return a;
                if (x > b) return b;
                return x;
        }
		
		/// <summary>
		/// Cubic ease: smoothStep(0, 0.4, 0.2) scales x to 0.5 and returns 0.25 * (3 - 1) = 0.5.
		/// </summary>
		public static float smoothStep(float a, float b, float x) {
                if (x < a) return 0;
                if (x >= b) return 1;
                x = (x - a) / (b - a);
                return x*x * (3 - 2*x);
        }
		
		/// <summary>
		/// t = 0 returns rgb1 and t = 1 returns rgb2.
		/// </summary>
		public static float mixColors(float t, float rgb1, float rgb2) {
                return lerp(t, rgb1, rgb2);
        }
		
		public static int lerp(float t, int a, int b) {
                return (int)(a + t * (b - a));
        }
		
		public static float lerp(float t, float a, float b) {
                return a + t * (b - a);
        }
}
	
}
