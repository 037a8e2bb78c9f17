/*
 * Builds cone-like solids around the Y axis for OpenGL and either draws them at once or keeps them
 * as an indexed mesh. The Draw overloads emit immediate-mode fans, strips and triangles.
 * CreateDisplayList wraps a Draw call between glNewList and glEndList, so the geometry is compiled
 * into a list rather than executed. CreateVertexArray fills the vertex, index and statistics
 * fields, which the parameterless DrawVertexArray reads. The other DrawVertexArray overloads set
 * colour and a pushed transform before calling it, so CreateVertexArray has to run before any of
 * them.
 */
using System;

namespace QUAMERA.HMES.OpenGL.Primitives {
	class SolidCone {
		/// <summary>
		/// Parameter limits. The first two Draw overloads clamp height and side count to them and
		/// raise radii to RADIUS_MINIMUM, but cap radii at 10240.
		/// </summary>
		public const float RADIUS_MINIMUM = 1.0f;
		public const float RADIUS_MAXIMUM = 524288.0f;
		public const float HEIGHT_MINIMUM = 1.0f;
		public const float HEIGHT_MAXIMUM = 1048576.0f;
		
		public const int SIDES_MINIMUM = 3;
		public const int SIDES_MAXIMUM = 256;
		
		
		/// <summary>
		/// Byte estimate set by CreateVertexArray: two bytes per index plus 24 bytes per vertex
		/// attribute.
		/// </summary>
		private int						m_iMemoryUsage;
		private int						m_iTriangleCount;
		private int						m_iVertexCount;
		
		/// <summary>
		/// Interleaved position and normal for each vertex, filled by CreateVertexArray and pinned
		/// by DrawVertexArray.
		/// </summary>
		private API.VertexAttributeVN[]	m_taVertexAttributes;
		
		/// <summary>
		/// Number of entries in m_usaIndex, 12 per side, passed as the element count to
		/// glDrawElements.
		/// </summary>
		private int						m_iIndexArraySize;
		private ushort[]				m_usaIndex;
		
		public ushort[] IndexArray {
			get { return m_usaIndex; }
		}

		public API.VertexAttributeVN[] VertexAttributeArray {
			get { return m_taVertexAttributes; }
		}

		public int IndexArraySize {
			get { return m_iIndexArraySize; }
		}

		public int MemoryUsage {
			get { return m_iMemoryUsage; }
		}

		public int TriangleCount {
			get { return m_iTriangleCount; }
		}

		public int VertexCount {
			get { return m_iVertexCount; }
		}

		/// <summary>
		/// Returns a new display list name holding the cone, or 0 if glGenLists gave none. Because
		/// of GL_COMPILE the geometry is recorded, not drawn, and the caller owns the list.
		/// </summary>
		public int CreateDisplayList (float fRadius, float fHeight, int iSides) {
			int iDisplayList = API.OpenGL32_glGenLists(1);
			if (iDisplayList == 0) {
				return(0);
			}
			API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);
			Draw(fRadius, fHeight, iSides);
			API.OpenGL32_glEndList();
			return(iDisplayList);
		}

		/// <summary>
		/// Same as the overload above, but records the frustum form of Draw.
		/// </summary>
		public int CreateDisplayList (float fBaseRadius, float fTopRadius, float fHeight, int iSides) {
			int iDisplayList = API.OpenGL32_glGenLists(1);
			if (iDisplayList == 0) {
				return(0);
			}
			API.OpenGL32_glNewList(iDisplayList, API.GL_COMPILE);
			Draw(fBaseRadius, fTopRadius, fHeight, iSides);
			API.OpenGL32_glEndList();
			return(iDisplayList);
		}

		/// <summary>
		/// Draws a cone whose base disc is centred on the origin in the XZ plane, with its apex at
		/// (0, fHeight, 0). Returns the triangle count: iSides for the base fan plus iSides for the
		/// sides, e.g. 16 for iSides 8.
		/// </summary>
		public int Draw (float fRadius, float fHeight, int iSides) {
			int iLoop;
			int iLoop2;
			float fX1;
			float fY1;
			float fZ1;
			float fX2;
			float fY2;
			float fZ2;
			float fX3;
			float fY3;
			float fZ3;
			
			float fVectorNormalX;
			float fVectorNormalY;
			float fVectorNormalZ;
			
			float[] faRadiusArray;
			float[] faHeightArray;
			double rAngle;
			float fCos;
			float fSin;
			float fX;
			float fY;
			float fZ;
			int iFaceNumber;
			
			// Inputs are clamped rather than rejected: radius to 1..10240, height to
			// HEIGHT_MINIMUM..HEIGHT_MAXIMUM, sides to 3..256.
			if (fRadius < RADIUS_MINIMUM) {
				fRadius = RADIUS_MINIMUM;
			}
			if (fRadius > 10240.0F) {
				fRadius = 10240.0F;
			}
			if (fHeight < HEIGHT_MINIMUM) {
				fHeight = HEIGHT_MINIMUM;
			}
			if (fHeight > HEIGHT_MAXIMUM) {
				fHeight = HEIGHT_MAXIMUM;
			}
			if (iSides < SIDES_MINIMUM) {
				iSides = SIDES_MINIMUM;
			}
			if (iSides > SIDES_MAXIMUM) {
				iSides = SIDES_MAXIMUM;
			}
			
			// The ring corners are kept so the side pass reuses exactly the points the base fan
			// used. The first array holds X and the second Z.
			faRadiusArray = new float[iSides];
			faHeightArray = new float[iSides];
			
			iFaceNumber = iSides * 2;
			
			// Each corner comes from rotating the previous one by 2π/iSides in the XZ plane,
			// instead of calling Cos and Sin per corner. With iSides 4 the corners run (r,0),
			// (0,r), (-r,0), (0,-r), up to float rounding.
			rAngle = 2 * Math.PI / iSides;
			fCos = (float)Math.Cos(rAngle);
			fSin = (float)Math.Sin(rAngle);
			fX = fRadius;
			fZ = 0.0F;
			
			// Base fan: the centre, every ring corner, then the first corner again so the last
			// wedge closes. One downward normal serves the whole disc.
			API.OpenGL32_glBegin(API.GL_TRIANGLE_FAN);
			API.OpenGL32_glNormal3f(0.0F, -1.0F, 0.0F);
			API.OpenGL32_glVertex3f(0.0F, 0.0F, 0.0F);
			for (iLoop = 0; iLoop < iSides; iLoop++) {
				API.OpenGL32_glVertex3f(fX, 0.0F, fZ);
				faRadiusArray[iLoop] = fX;
				faHeightArray[iLoop] = fZ;
				// fY only holds the old X, so the Z update uses the unrotated value.
				fY = fX;
				fX = fCos * fX - fSin * fZ;
				fZ = fSin * fY + fCos * fZ;
			}
			API.OpenGL32_glVertex3f(faRadiusArray[0], 0.0F, faHeightArray[0]);
			API.OpenGL32_glEnd();
			
			API.OpenGL32_glBegin(API.GL_TRIANGLES);
			fVectorNormalX = 0.0F;
			fVectorNormalY = 0.0F;
			fVectorNormalZ = 0.0F;
			fX1 = 0.0F;
			fY1 = fHeight;
			fZ1 = 0.0F;
			// One triangle per side, from the apex to corners i+1 and i, with a normal computed
			// from those same three points in that order. iLoop2 wraps the last side back to
			// corner 0.
			for (iLoop = 0; iLoop < iSides; iLoop++) {
				if ((iLoop + 1) < iSides) {
					iLoop2 = iLoop + 1;
				} else {
					iLoop2 = 0;
				}
				fX2 = faRadiusArray[iLoop2];
				fY2 = 0.0F;
				fZ2 = faHeightArray[iLoop2];
				fX3 = faRadiusArray[iLoop];
				fY3 = 0.0F;
				fZ3 = faHeightArray[iLoop];

				VectorMath.VectorNormal(fX1, fY1, fZ1, fX2, fY2, fZ2, fX3, fY3, fZ3, ref fVectorNormalX, ref fVectorNormalY, ref fVectorNormalZ);
				API.OpenGL32_glNormal3f(fVectorNormalX, fVectorNormalY, fVectorNormalZ);
				API.OpenGL32_glVertex3f(fX1, fY1, fZ1);
				API.OpenGL32_glVertex3f(fX2, fY2, fZ2);
				API.OpenGL32_glVertex3f(fX3, fY3, fZ3);
			}
			API.OpenGL32_glEnd();
			
			return(iFaceNumber);
		}

		/// <summary>
		/// Draws a frustum with separate base and top radii, base in the y=0 plane and top at
		/// fHeight. Returns iSides*4 triangles: iSides in each cap fan and 2*iSides in the side
		/// strip.
		/// </summary>
		public int Draw (float fBaseRadius, float fTopRadius, float fHeight, int iSides) {
			int iLoop;
			int iLoop2;
			float fX1;
			float fY1;
			float fZ1;
			float fX2;
			float fY2;
			float fZ2;
			float fX3;
			float fY3;
			float fZ3;
			
			float fVectorNormalX;
			float fVectorNormalY;
			float fVectorNormalZ;
			
			float[] faBaseRadiusArray;
			float[] faBaseHeightArray;
			float[] faTopRadiusArray;
			float[] faTopHeightArray;
			double rAngle;
			float fCos;
			float fSin;
			float fX;
			float fZ;
			float fY;
			int iFaceNumber;
			
			// Both radii are clamped to at least RADIUS_MINIMUM, so this overload cannot bring the
			// top to a point.
			if (fBaseRadius < RADIUS_MINIMUM) {
				fBaseRadius = RADIUS_MINIMUM;
			}
			if (fBaseRadius > 10240.0F) {
				fBaseRadius = 10240.0F;
			}
			if (fTopRadius < RADIUS_MINIMUM) {
				fTopRadius = RADIUS_MINIMUM;
			}
			if (fTopRadius > 10240.0F) {
				fTopRadius = 10240.0F;
			}
			if (fHeight < HEIGHT_MINIMUM) {
				fHeight = HEIGHT_MINIMUM;
			}
			if (fHeight > HEIGHT_MAXIMUM) {
				fHeight = HEIGHT_MAXIMUM;
			}
			if (iSides < SIDES_MINIMUM) {
				iSides = SIDES_MINIMUM;
			}
			if (iSides > SIDES_MAXIMUM) {
				iSides = SIDES_MAXIMUM;
			}
			
			faBaseRadiusArray = new float[iSides];
			faBaseHeightArray = new float[iSides];
			faTopRadiusArray = new float[iSides];
			faTopHeightArray = new float[iSides];
			
			iFaceNumber = iSides * 4;
			
			rAngle = 2 * Math.PI / iSides;
			fCos = (float)Math.Cos(rAngle);
			fSin = (float)Math.Sin(rAngle);
			
			fX = fBaseRadius;
			fZ = 0.0F;
			API.OpenGL32_glBegin(API.GL_TRIANGLE_FAN);
			API.OpenGL32_glNormal3f(0.0F, -1.0F, 0.0F);
			API.OpenGL32_glVertex3f(0.0F, 0.0F, 0.0F);
			for (iLoop = 0; iLoop < iSides; iLoop++) {
				API.OpenGL32_glVertex3f(fX, 0.0F, fZ);
				faBaseRadiusArray[iLoop] = fX;
				faBaseHeightArray[iLoop] = fZ;
				fY = fX;
				fX = fCos * fX - fSin * fZ;
				fZ = fSin * fY + fCos * fZ;
			}
			API.OpenGL32_glVertex3f(faBaseRadiusArray[0], 0.0F, faBaseHeightArray[0]);
			API.OpenGL32_glEnd();
			
			// The top ring uses the same rotation step, so top corner i sits directly above base
			// corner i, which the side strip relies on.
			fX = fTopRadius;
			fZ = 0.0F;
			for (iLoop = 0; iLoop < iSides; iLoop++) {
				faTopRadiusArray[iLoop] = fX;
				faTopHeightArray[iLoop] = fZ;
				fY = fX;
				fX = fCos * fX - fSin * fZ;
				fZ = fSin * fY + fCos * fZ;
			}
			// The top fan walks the corners backwards from iSides-1 to 0, then repeats iSides-1 to
			// close. This gives it the opposite winding to the base fan, matching its +Y normal.
			API.OpenGL32_glBegin(API.GL_TRIANGLE_FAN);
			API.OpenGL32_glNormal3f(0.0F, 1.0F, 0.0F);
			API.OpenGL32_glVertex3f(0.0F, fHeight, 0.0F);
			for (iLoop = (iSides - 1); iLoop >= 0; iLoop--) {
				API.OpenGL32_glVertex3f(faTopRadiusArray[iLoop], fHeight, faTopHeightArray[iLoop]);
			}
			API.OpenGL32_glVertex3f(faTopRadiusArray[iSides - 1], fHeight, faTopHeightArray[iSides - 1]);
			API.OpenGL32_glEnd();
			
			// The strip alternates base and top corners. Each pair is preceded by a normal built
			// from base i, top i and base i+1, with iLoop2 wrapping to 0.
			API.OpenGL32_glBegin(API.GL_TRIANGLE_STRIP);
			fVectorNormalX = 0.0F;
			fVectorNormalY = 0.0F;
			fVectorNormalZ = 0.0F;
			for (iLoop = 0; iLoop < iSides; iLoop++) {
				fX1 = faBaseRadiusArray[iLoop];
				fY1 = 0.0F;
				fZ1 = faBaseHeightArray[iLoop];
				fX2 = faTopRadiusArray[iLoop];
				fY2 = fHeight;
				fZ2 = faTopHeightArray[iLoop];
				if ((iLoop + 1) < iSides) {
					iLoop2 = iLoop + 1;
				} else {
					iLoop2 = 0;
				}
				fX3 = faBaseRadiusArray[iLoop2];
				fY3 = 0.0F;
				fZ3 = faBaseHeightArray[iLoop2];

				VectorMath.VectorNormal(fX1, fY1, fZ1, fX2, fY2, fZ2, fX3, fY3, fZ3, ref fVectorNormalX, ref fVectorNormalY, ref fVectorNormalZ);
				API.OpenGL32_glNormal3f(fVectorNormalX, fVectorNormalY, fVectorNormalZ);
				API.OpenGL32_glVertex3f(faBaseRadiusArray[iLoop], 0.0F, faBaseHeightArray[iLoop]);
				API.OpenGL32_glVertex3f(faTopRadiusArray[iLoop], fHeight, faTopHeightArray[iLoop]);;
			}
			// Repeating corner pair 0 closes the side wall. Its normal uses base corner 1, which
			// always exists because iSides is at least 3 after clamping.
			fX1 = faBaseRadiusArray[0];
			fY1 = 0.0F;
			fZ1 = faBaseHeightArray[0];
			fX2 = faTopRadiusArray[0];
			fY2 = fHeight;
			fZ2 = faTopHeightArray[0];
			fX3 = faBaseRadiusArray[1];
			fY3 = 0.0F;
			fZ3 = faBaseHeightArray[1];
			VectorMath.VectorNormal(fX1, fY1, fZ1, fX2, fY2, fZ2, fX3, fY3, fZ3, ref fVectorNormalX, ref fVectorNormalY, ref fVectorNormalZ);
			API.OpenGL32_glNormal3f(fVectorNormalX, fVectorNormalY, fVectorNormalZ);
			API.OpenGL32_glVertex3f(faBaseRadiusArray[0], 0.0F, faBaseHeightArray[0]);
			API.OpenGL32_glVertex3f(faTopRadiusArray[0], fHeight, faTopHeightArray[0]);
			API.OpenGL32_glEnd();
			
			return(iFaceNumber);
		}

		/// <summary>
		/// Draws a cone with its base centre at the given position and its axis along +X, +Y or +Z
		/// for iDirection 0, 1 or 2, plus a cap fan. Nothing is drawn if fDiameter or fHeight is
		/// zero or negative, and iDirection outside 0..2 is clamped.
		/// </summary>
		public void Draw (float fDiameter, float fHeight, int iDirection, float fBasePositionX, float fBasePositionY, float fBasePositionZ, bool nFlipFaces) {
			float fX;
			float fY;
			float fZ;
			float fPapX;
			float fPapY;
			float fPapZ;
		
			if (fDiameter <= 0.0F) {
				return;
			}
			if (fHeight <= 0.0F) {
				return;
			}
			if (iDirection < 0) {
				iDirection = 0;
			}
			if (iDirection > 2) {
				iDirection = 2;
			}
			
			// The apex is the base position moved fHeight along the chosen axis, e.g. direction 1,
			// base (1,2,3) and height 5 give apex (1,7,3).
			fPapX = fBasePositionX;
			fPapY = fBasePositionY;
			fPapZ = fBasePositionZ;
			if (iDirection == 0) {
				fPapX += fHeight;
			} else if (iDirection == 1) {
				fPapY += fHeight;
			} else {
				fPapZ += fHeight;
			}
			
			// Side fan: apex first, then ring points stepped by π/4, at distance fDiameter from
			// the base centre in the plane across the axis. No normals are emitted, so the current
			// GL normal applies to every vertex.
			API.OpenGL32_glBegin(API.GL_TRIANGLE_FAN);
			API.OpenGL32_glVertex3f(fPapX, fPapY, fPapZ);
			// nFlipFaces reverses the angular direction of this fan and of the cap fan below,
			// swapping which side of each surface is front-facing.
			if (!(nFlipFaces)) {
				for (fX = 0; fX <= (float)(2.0 * System.Math.PI); fX += (float)(System.Math.PI / 4)) {
					fY = (float)(fDiameter * Math.Sin(fX));
					fZ = (float)(fDiameter * Math.Cos(fX));
					// Sin and cos map onto the two axes other than the cone axis: Y/Z for
					// direction 0, X/Z for 1, X/Y for 2.
					if (iDirection == 0) {
						API.OpenGL32_glVertex3f(fBasePositionX, fBasePositionY + fY, fBasePositionZ + fZ);
					} else if (iDirection == 1) {
						API.OpenGL32_glVertex3f(fBasePositionX + fY, fBasePositionY, fBasePositionZ + fZ);
					} else {
						API.OpenGL32_glVertex3f(fBasePositionX + fY, fBasePositionY + fZ, fBasePositionZ);
					}
				}
			} else {
				for (fX = (float)(2.0 * System.Math.PI); fX >= 0; fX -= (float)(System.Math.PI / 4)) {
					fY = (float)(fDiameter * System.Math.Sin(fX));
					fZ = (float)(fDiameter * System.Math.Cos(fX));
					if (iDirection == 0) {
						API.OpenGL32_glVertex3f(fBasePositionX, fBasePositionY + fY, fBasePositionZ + fZ);
					} else if (iDirection == 1) {
						API.OpenGL32_glVertex3f(fBasePositionX + fY, fBasePositionY, fBasePositionZ + fZ);
					} else {
						API.OpenGL32_glVertex3f(fBasePositionX + fY, fBasePositionY + fZ, fBasePositionZ);
					}
				}
			}
			API.OpenGL32_glEnd();
			
			// Cap fan around the base centre. For the same nFlipFaces value it runs opposite to
			// the side fan, so its winding is reversed relative to the sides.
			API.OpenGL32_glBegin(API.GL_TRIANGLE_FAN);
			API.OpenGL32_glVertex3f(fBasePositionX, fBasePositionY, fBasePositionZ);
			if (nFlipFaces) {
				for (fX = 0; fX <= (float)(2.0 * System.Math.PI); fX += (float)(System.Math.PI / 4)) {
					fY = (float)(fDiameter * Math.Sin(fX));
					fZ = (float)(fDiameter * Math.Cos(fX));
					if (iDirection == 0) {
						API.OpenGL32_glVertex3f(fBasePositionX, fBasePositionY + fY, fBasePositionZ + fZ);
					} else if (iDirection == 1) {
						API.OpenGL32_glVertex3f(fBasePositionX + fY, fBasePositionY, fBasePositionZ + fZ);
					} else {
						API.OpenGL32_glVertex3f(fBasePositionX + fY, fBasePositionY + fZ, fBasePositionZ);
					}
				}
			} else {
				for (fX = (float)(2.0 * System.Math.PI); fX >= 0; fX -= (float)(System.Math.PI / 4)) {
					fY = (float)(fDiameter * Math.Sin(fX));
					fZ = (float)(fDiameter * Math.Cos(fX));
					if (iDirection == 0) {
						API.OpenGL32_glVertex3f(fBasePositionX, fBasePositionY + fY, fBasePositionZ + fZ);
					} else if (iDirection == 1) {
						API.OpenGL32_glVertex3f(fBasePositionX + fY, fBasePositionY, fBasePositionZ + fZ);
					} else {
						API.OpenGL32_glVertex3f(fBasePositionX + fY, fBasePositionY + fZ, fBasePositionZ);
					}
				}
			}
			API.OpenGL32_glEnd();
		}

		/// <summary>
		/// Builds the mesh read by DrawVertexArray: both rings have radius fRadius, so it has flat
		/// caps and vertical sides, and nothing is clamped. Vertex layout: 0 top centre, 1..n top
		/// ring, n+1 bottom centre, n+2..2n+1 bottom ring, 2n+2..4n+1 side pairs (top, bottom).
		/// </summary>
		public void CreateVertexArray (float fRadius, float fHeight, int iSides) {
			int iLoop;
			int iLoop3;
			int iIndexTriangleNorth;
			int iIndexTriangleSouth;
			int iIndexQuadrilateral;
			
			double rAngle;
			float fCos;
			float fSin;
			double rAngle2;
			float fNormalX;
			float fNormalZ;
			
			float fX;
			float fZ;
			float fPapX;
			
			// Three indices per cap triangle and six per side quad, giving 12*iSides entries in
			// all.
			iIndexTriangleNorth = iSides * 3;
			iIndexTriangleSouth = iSides * 3;
			iIndexQuadrilateral = iSides * 3 * 2;

			rAngle = 2.0 * Math.PI / iSides;
			fCos = (float)Math.Cos(rAngle);
			fSin = (float)Math.Sin(rAngle);

			fX = fRadius;
			fZ = 0.0F;
			
			// Caps and sides keep separate copies of each corner because they carry different
			// normals, e.g. iSides 8 gives 34 vertices.
			m_iVertexCount = iSides * 4 + 2;
			m_taVertexAttributes = new API.VertexAttributeVN[m_iVertexCount];


			// top
			m_taVertexAttributes[0].fVertexX = 0.0F;
			m_taVertexAttributes[0].fVertexY = fHeight;
			m_taVertexAttributes[0].fVertexZ = 0.0F;
			m_taVertexAttributes[0].fNormalX = 0.0F;
			m_taVertexAttributes[0].fNormalY = 1.0F;
			m_taVertexAttributes[0].fNormalZ = 0.0F;
			for (iLoop = 0 + 1; iLoop <= iSides; iLoop++) {
				m_taVertexAttributes[iLoop].fVertexX = fX;
				m_taVertexAttributes[iLoop].fVertexY = fHeight;
				m_taVertexAttributes[iLoop].fVertexZ = fZ;
				m_taVertexAttributes[iLoop].fNormalX = 0.0F;
				m_taVertexAttributes[iLoop].fNormalY = 1.0F;
				m_taVertexAttributes[iLoop].fNormalZ = 0.0F;
				fPapX = fX;
				fX = fCos * fX - fSin * fZ;
				fZ = fSin * fPapX + fCos * fZ;
			}
			
			
			// bottom
			fX = fRadius;
			fZ = 0.0F;
			m_taVertexAttributes[iSides + 1].fVertexX = 0.0F;
			m_taVertexAttributes[iSides + 1].fVertexY = 0.0F;
			m_taVertexAttributes[iSides + 1].fVertexZ = 0.0F;
			m_taVertexAttributes[iSides + 1].fNormalX = 0.0F;
			m_taVertexAttributes[iSides + 1].fNormalY = -1.0F;
			m_taVertexAttributes[iSides + 1].fNormalZ = 0.0F;
			for (iLoop = iSides + 2; iLoop <= iSides + 1 + iSides; iLoop++) {
				m_taVertexAttributes[iLoop].fVertexX = fX;
				m_taVertexAttributes[iLoop].fVertexY = 0.0F;
				m_taVertexAttributes[iLoop].fVertexZ = fZ;
				m_taVertexAttributes[iLoop].fNormalX = 0.0F;
				m_taVertexAttributes[iLoop].fNormalY = -1.0F;
				m_taVertexAttributes[iLoop].fNormalZ = 0.0F;
				fPapX = fX;
				fX = fCos * fX - fSin * fZ;
				fZ = fSin * fPapX + fCos * fZ;
			}
			
			
			// side
			fX = fRadius;
			fZ = 0.0F;
			iLoop3 = 0;
			// Runs iSides times (iLoop = 2n+2, 2n+4, ..., 4n). It writes a top vertex at each even
			// slot and its bottom twin at the next, both with the radial normal (cos θ, 0, sin θ)
			// of corner k, which points through that corner.
			for (iLoop = 2 * iSides + 2; iLoop < 4 * iSides + 1; iLoop += 2) {
				m_taVertexAttributes[iLoop].fVertexX = fX;
				m_taVertexAttributes[iLoop].fVertexY = fHeight;
				m_taVertexAttributes[iLoop].fVertexZ = fZ;
				m_taVertexAttributes[iLoop + 1].fVertexX = fX;
				m_taVertexAttributes[iLoop + 1].fVertexY = 0.0F;
				m_taVertexAttributes[iLoop + 1].fVertexZ = fZ;
				rAngle2 = (double)iLoop3 / (double)iSides * 2.0 * Math.PI;
				fNormalX = (float)Math.Cos(rAngle2);
				fNormalZ = (float)Math.Sin(rAngle2);
				m_taVertexAttributes[iLoop].fNormalX = fNormalX;
				m_taVertexAttributes[iLoop].fNormalY = 0.0F;
				m_taVertexAttributes[iLoop].fNormalZ = fNormalZ;
				m_taVertexAttributes[iLoop + 1].fNormalX = fNormalX;
				m_taVertexAttributes[iLoop + 1].fNormalY = 0.0F;
				m_taVertexAttributes[iLoop + 1].fNormalZ = fNormalZ;
				fPapX = fX;
				fX = fCos * fX - fSin * fZ;
				fZ = fSin * fPapX + fCos * fZ;
				iLoop3++;
			}
			
			
			m_iIndexArraySize = iIndexTriangleNorth + iIndexTriangleSouth + iIndexQuadrilateral;
			m_usaIndex = new ushort[m_iIndexArraySize];

			iLoop3 = 1;
			// Top cap triangles are (0, k+1, k) for k = 1..n. The last one would point at n+1, the
			// bottom centre, so the line after the loop replaces that entry with 1 to close the
			// ring.
			for (iLoop = 0; iLoop < iIndexTriangleNorth; iLoop += 3) {
				m_usaIndex[iLoop] = (ushort)(0 + 0);
				m_usaIndex[iLoop + 1] = (ushort)(0 + iLoop3 + 1);
				m_usaIndex[iLoop + 2] = (ushort)(0 + iLoop3);
				iLoop3++;
			}
			m_usaIndex[iIndexTriangleNorth - 2] = (ushort)(0 + 1);
			
			iLoop3 = iSides + 1 + 1;
			// Bottom cap triangles are (n+1, k, k+1), the reverse winding of the top. The last k+1
			// would be 2n+2, the first side vertex, so it is replaced with n+2 afterwards.
			for (iLoop = iIndexTriangleNorth; iLoop < iIndexTriangleNorth + iIndexTriangleSouth; iLoop += 3) {
				m_usaIndex[iLoop] = (ushort)(iSides + 1);
				m_usaIndex[iLoop + 1] = (ushort)(iLoop3);
				m_usaIndex[iLoop + 2] = (ushort)(iLoop3 + 1);
				iLoop3++;
			}
			m_usaIndex[iIndexTriangleNorth + iIndexTriangleSouth - 1] = (ushort)(iSides + 1 + 1);
	
			iLoop3 = 2 * iSides + 2;
			// Each side quad with top t = iLoop3 and bottom t+1 splits into (t, t+3, t+1) and (t,
			// t+2, t+3), using the next pair t+2, t+3.
			for (iLoop = iIndexTriangleNorth + iIndexTriangleSouth; iLoop < iIndexTriangleNorth + iIndexTriangleSouth + iIndexQuadrilateral; iLoop += 6) {
				m_usaIndex[iLoop    ] = (ushort)(iLoop3 + 0 );
				m_usaIndex[iLoop + 1] = (ushort)(iLoop3 + 3 );
				m_usaIndex[iLoop + 2] = (ushort)(iLoop3 + 0 + 1);
				m_usaIndex[iLoop + 3] = (ushort)(iLoop3 + 0 );
				m_usaIndex[iLoop + 4] = (ushort)(iLoop3 + 2 );
				m_usaIndex[iLoop + 5] = (ushort)(iLoop3 + 3 );
				iLoop3 += 2;
			}
			// The last quad's t+2 and t+3 lie past the final vertex, 4n+1. Its three references to
			// the next pair are redirected to the first side pair, 2n+2 and 2n+3, while the other
			// three stay on the last pair.
			m_usaIndex[iIndexTriangleNorth + iIndexTriangleSouth + iIndexQuadrilateral - 5] = (ushort)(2 * iSides + 1 + 1 + 1);
			m_usaIndex[iIndexTriangleNorth + iIndexTriangleSouth + iIndexQuadrilateral - 2] = (ushort)(2 * iSides + 1 + 1);
			m_usaIndex[iIndexTriangleNorth + iIndexTriangleSouth + iIndexQuadrilateral - 1] = (ushort)(2 * iSides + 1 + 1 + 1);
			
			
			// iSides triangles per cap plus 2*iSides on the side, 4*iSides in all.
			m_iTriangleCount = iSides * 2 + iSides * 2;
			// 24 bytes per vertex is six floats, e.g. iSides 8 gives 96*2 + 34*24 = 1008.
			m_iMemoryUsage = (m_iIndexArraySize * 2) + (m_iVertexCount * 24);
		}

		/// <summary>
		/// Draws the mesh from CreateVertexArray with the current colour and matrix, so
		/// CreateVertexArray must have run first. Any exception inside the try is swallowed and the
		/// method simply returns.
		/// </summary>
		public void DrawVertexArray () {
			// The vertex array is pinned so the garbage collector cannot move it while OpenGL
			// reads through the raw pointer. glDrawElements reads client arrays during the call,
			// so freeing the handle in finally afterwards is enough.
			System.Runtime.InteropServices.GCHandle gchVertexAttributes = System.Runtime.InteropServices.GCHandle.Alloc(m_taVertexAttributes, System.Runtime.InteropServices.GCHandleType.Pinned);
			try {
				IntPtr ptrVertexAttributeVN = System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(m_taVertexAttributes, 0);
				// Stride 24 and normal offset 12 assume each VertexAttributeVN holds three
				// position floats followed by three normal floats. No client state is enabled
				// here, so the caller must enable the vertex and normal arrays.
				API.OpenGL32_glVertexPointerip(3, API.GL_FLOAT, 24, ptrVertexAttributeVN);
				IntPtr ptrNormal = IntPtr.Add(ptrVertexAttributeVN, 12);
				API.OpenGL32_glNormalPointerip(API.GL_FLOAT, 24, ptrNormal);

				API.OpenGL32_glDrawElementsus(API.GL_TRIANGLES, m_iIndexArraySize, API.GL_UNSIGNED_SHORT, m_usaIndex);
			} catch {
				return;
			} finally {
				gchVertexAttributes.Free();
			}
		}

		/// <summary>
		/// Sets the colour from color and iAlpha, then draws; the colour stays current afterwards.
		/// </summary>
		public void DrawVertexArray (System.Drawing.Color color, int iAlpha) {
			API.OpenGL32_glColor4f(color, iAlpha);
			DrawVertexArray();
		}

		/// <summary>
		/// Push and pop keep the translation local to this draw; the translate call is skipped when
		/// the offset is zero.
		/// </summary>
		public void DrawVertexArray (System.Drawing.Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ) {
			API.OpenGL32_glPushMatrix();
			if (fLocationX != 0.0F || fLocationY != 0.0F || fLocationZ != 0.0F) {
				API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
			}
			API.OpenGL32_glColor4f(color, iAlpha);
			DrawVertexArray();
			API.OpenGL32_glPopMatrix();
		}

		/// <summary>
		/// Because OpenGL multiplies each call onto the current matrix, the mesh is turned about X
		/// first, then Y, then Z, and then moved to the location. Angles are in degrees, as
		/// glRotatef takes them, and zero rotations are skipped.
		/// </summary>
		public void DrawVertexArray (System.Drawing.Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ, float fRotationX, float fRotationY, float fRotationZ) {
			API.OpenGL32_glPushMatrix();
			if (fLocationX != 0.0F || fLocationY != 0.0F || fLocationZ != 0.0F) {
				API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
			}
			if (fRotationZ != 0.0F) {
				API.OpenGL32_glRotatef(fRotationZ, 0.0F, 0.0F, 1.0F);
			}
			if (fRotationY != 0.0F) {
				API.OpenGL32_glRotatef(fRotationY, 0.0F, 1.0F, 0.0F);
			}
			if (fRotationX != 0.0F) {
				API.OpenGL32_glRotatef(fRotationX, 1.0F, 0.0F, 0.0F);
			}
			API.OpenGL32_glColor4f(color, iAlpha);
			DrawVertexArray();
			API.OpenGL32_glPopMatrix();
		}
	}
}
