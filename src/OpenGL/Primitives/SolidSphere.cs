/*
 * Renders a sphere centred on the origin in two independent ways. The Draw overloads compute ring
 * points on each call and send them through immediate-mode calls: a triangle fan at each pole and
 * a quad strip between each pair of rings. The other path first builds an interleaved
 * position-and-normal array and a triangle index list in CreateVertexArray, stored in the fields.
 * The DrawVertexArray overloads then draw that cached mesh with glDrawElements, so
 * CreateVertexArray must run before any of them. Overloads that move or rotate the sphere wrap the
 * change in a matrix push and pop.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Runtime.CompilerServices;

using QUAMERA.HMES.Math3D;
using Math = System.Math;

namespace QUAMERA.HMES.OpenGL.Primitives
{
 /// <summary>
 /// Only the vertex-array path keeps state in the instance; the immediate-mode Draw methods rebuild
 /// their points on every call.
 /// </summary>
 internal class SolidSphere
 {
  public const float RADIUS_MINIMUM       = 1;
  public const float RADIUS_MAXIMUM       = 524288;

  public const int SEGMENTS_MINIMUM       = 4;
  public const int SEGMENTS_MAXIMUM       = 256;
     
  /// <summary>
  /// Filled row by row from the top pole by CreateVertexArray; a row holds slices+1 entries because
  /// the seam column at longitude 0 is repeated at 2π.
  /// </summary>
  private API.VertexAttributeVN[]  m_taVertexAttributes;
  /// <summary>
  /// Number of indices handed to glDrawElements.
  /// </summary>
  private int                      m_iIndexCount;
  /// <summary>
  /// Triangle list of three indices per triangle into m_taVertexAttributes.
  /// </summary>
  private UInt16[]                 m_usIndex;

  public void Draw(float fRadius, int iSides)
  {
   Draw(fRadius, iSides, iSides);
  }

  public void Draw(float fRadius, int iNumStacks, int iNumSides)
  {
   if (fRadius < RADIUS_MINIMUM) fRadius = RADIUS_MINIMUM;
   if (fRadius > 10240) fRadius = 10240;
   
   if (iNumStacks < 3                    ) iNumStacks = 3;
   if (iNumStacks > SEGMENTS_MAXIMUM     ) iNumStacks = SEGMENTS_MAXIMUM;
   if (iNumSides  < 3                    ) iNumSides  = 3;
   if (iNumSides  > SEGMENTS_MAXIMUM     ) iNumSides  = SEGMENTS_MAXIMUM;
   
   // Poles are excluded, leaving stacks-1 rings of iNumSides points each; for example, 4 stacks
   // and 8 sides give 3*8 = 24 points.
   int iSphereInnerPointCount = (iNumStacks-1) * iNumSides;

   Vector3f[] taVertices = new Vector3f[iSphereInnerPointCount]; 
   int k=0;
   
   for (int i = 1; i < iNumStacks; i++)
   {
    // The angle runs from just below +π/2 at i=1 toward -π/2, so ring 0 lies nearest the top pole;
    // with 4 stacks, ring 0 sits at π/4 and y = 0.707·radius.
    float fStackAngle    = (float)Math.PI / 2 - i * (float)Math.PI / iNumStacks;
    float y = (float)Math.Sin(fStackAngle) * fRadius;
    float xy  = (float)Math.Cos(fStackAngle) * fRadius;

    for (int j = 0; j < iNumSides; j++)
    {
     float fSideAngle = j*(float)Math.PI*2 / iNumSides;

     float x = xy * (float)Math.Cos(fSideAngle);
     float z = -xy * (float)Math.Sin(fSideAngle);
     
     taVertices[k].X   = x;
     taVertices[k].Y   = y;
     taVertices[k].Z   = z;
     
     k++;
    }
   }

   // Top cap: a fan from the north pole through the first ring. Normals in this method equal the
   // point's position, so their length is the radius.
   API.OpenGL32_glBegin(API.OpenGL.GL_TRIANGLE_FAN);
   API.OpenGL32_glNormal3f(0, 1,  0);
   API.OpenGL32_glVertex3f(0, fRadius, 0);
 
   for (int i = 0; i < iNumSides; i++)
   {
    float x = taVertices[i].X;
    float y = taVertices[i].Y;
    float z = taVertices[i].Z;
    API.OpenGL32_glNormal3f(x, y, z);
    API.OpenGL32_glVertex3f(x, y, z);
   }
   // The first ring point is sent again to close the fan across the seam between the last side and
   // the first.
   float fLastX = taVertices[0].X;
   float fLastY = taVertices[0].Y;
   float fLastZ = taVertices[0].Z;
   API.OpenGL32_glNormal3f(fLastX, fLastY, fLastZ);
   API.OpenGL32_glVertex3f(fLastX, fLastY, fLastZ);
   API.OpenGL32_glEnd();

   int i1,i2;
   // One quad strip per pair of neighbouring rings i and i+1, giving stacks-2 strips in all.
   for (int i = 0; i < iNumStacks-2; i++)
   {
    i1 = i * iNumSides;
    API.OpenGL32_glBegin(API.OpenGL.GL_QUAD_STRIP);
    for (int j = 0; j < iNumSides; j++)
    {
     API.OpenGL32_glNormal3f(taVertices[i1 + j].X, taVertices[i1 + j].Y, taVertices[i1 + j].Z);
     API.OpenGL32_glVertex3f(taVertices[i1 + j].X, taVertices[i1 + j].Y, taVertices[i1 + j].Z);
     API.OpenGL32_glNormal3f(taVertices[i1 + iNumSides + j].X, taVertices[i1 + iNumSides +  j].Y, taVertices[i1 + iNumSides + j].Z);
     API.OpenGL32_glVertex3f(taVertices[i1 + iNumSides + j].X, taVertices[i1 + iNumSides +  j].Y, taVertices[i1 + iNumSides + j].Z);
    }
    // Column 0 of both rings is repeated so the strip's final quad joins the last side back to the
    // first.
    API.OpenGL32_glNormal3f(taVertices[i1].X, taVertices[i1].Y, taVertices[i1].Z);
    API.OpenGL32_glVertex3f(taVertices[i1].X, taVertices[i1].Y, taVertices[i1].Z);
    API.OpenGL32_glNormal3f(taVertices[i1 + iNumSides].X, taVertices[i1 + iNumSides].Y, taVertices[i1 + iNumSides].Z);
    API.OpenGL32_glVertex3f(taVertices[i1 + iNumSides].X, taVertices[i1 + iNumSides].Y, taVertices[i1 + iNumSides].Z);
    API.OpenGL32_glEnd();  
   }
  
   API.OpenGL32_glBegin(API.OpenGL.GL_TRIANGLE_FAN);
   API.OpenGL32_glNormal3f(0, -1, 0);
   API.OpenGL32_glVertex3f(0, -fRadius, 0);
   // The last ring is walked backwards, so seen from below the bottom cap has the same winding as
   // the top cap seen from above.
   for (int i = 0; i < iNumSides; i++)
   {
    float x = taVertices[iSphereInnerPointCount-1-i].X;
    float y = taVertices[iSphereInnerPointCount-1-i].Y;
    float z = taVertices[iSphereInnerPointCount-1-i].Z; 
    API.OpenGL32_glNormal3f(x, y, z);
    API.OpenGL32_glVertex3f(x, y, z);
   }
   // Index count-1 is the first point this fan emitted, so repeating it closes the cap.
   fLastX = taVertices[iSphereInnerPointCount-1].X;
   fLastY = taVertices[iSphereInnerPointCount-1].Y;
   fLastZ = taVertices[iSphereInnerPointCount-1].Z;
   API.OpenGL32_glNormal3f(fLastX, fLastY, fLastZ);
   API.OpenGL32_glVertex3f(fLastX, fLastY, fLastZ);
   API.OpenGL32_glEnd();
  }

  public void Draw(float fRadius, int iSide, float fOffsetX, float fOffsetY, float fOffsetZ)
  {
   // The push and pop keep the translation from affecting anything drawn afterwards.
   API.OpenGL32_glPushMatrix();
    API.OpenGL32_glTranslatef(fOffsetX, fOffsetY, fOffsetZ);
     Draw(fRadius, iSide, iSide);
   API.OpenGL32_glPopMatrix();
  }

  public void CreateVertexArray(int iRadius, int iSegments, bool nInsideFaces)
  {
   int iCounterA, iCounterB, iCounterC = 0;   
   int iIndexCounter = 0;
   
   // Segments are clamped to [4, 256]. Rings are half of that, so for even counts a latitude step
   // equals a longitude step in angle.
   if (iSegments < SEGMENTS_MINIMUM) iSegments = SEGMENTS_MINIMUM;
   if (iSegments > SEGMENTS_MAXIMUM) iSegments = SEGMENTS_MAXIMUM;
   
   int iRings  = iSegments / 2; 
   int iSlices = iSegments;
   
   // One extra ring covers both poles and one extra column duplicates the seam; 8 segments give
   // 5*9 = 45 vertices. At 256 segments the largest index is 129*257-1 = 33152, which still fits
   // in UInt16.
   int iVertexCount = (iRings+1) * (iSlices+1);
   
   m_taVertexAttributes = new API.VertexAttributeVN[3*iVertexCount];
     
   for (iCounterA = 0; iCounterA <= iRings; iCounterA++)
   {
    // Latitude goes from 0 at the top pole (y = 1) to π at the bottom (y = -1). At both poles the
    // sine is 0, so every vertex of those rows lands on the same point.
    float fLattitude    = (float)(iCounterA * Math.PI / iRings);
    float fSinLattitude = (float)Math.Sin(fLattitude);
    float fCosLattitude = (float)Math.Cos(fLattitude);
    
    for (iCounterB = 0; iCounterB <= iSlices; iCounterB++)
    {
     float fLongitude    = (float)(iCounterB * 2 * Math.PI / iSlices);
     float fSinLongitude = (float)Math.Sin(fLongitude);
     float fCosLongitude = (float)Math.Cos(fLongitude);
     
     float x = fCosLongitude * fSinLattitude;
     float y = fCosLattitude;
     float z = fSinLongitude * fSinLattitude;
     
     // The unit direction doubles as the normal, and the position is that direction scaled by the
     // radius.
     m_taVertexAttributes[iCounterC].fNormalX = x;
     m_taVertexAttributes[iCounterC].fNormalY = y;
     m_taVertexAttributes[iCounterC].fNormalZ = z;
     m_taVertexAttributes[iCounterC].fVertexX = iRadius * x;
     m_taVertexAttributes[iCounterC].fVertexY = iRadius * y;
     m_taVertexAttributes[iCounterC].fVertexZ = iRadius * z;
     
     iCounterC++;
    }
   }
   
   m_iIndexCount  = iRings * iSlices * 6;
   m_iIndexCount -= 2 * iSlices;

   m_usIndex = new UInt16[m_iIndexCount];

   UInt16 nCurrent;
   UInt16 nNext;
   
   // Top band: row 0 is the pole, so each slice gets a single triangle whose only pole vertex is
   // nCurrent+1.
   for (iCounterB = 0; iCounterB < iSlices; iCounterB++)
   {
    nCurrent  = (UInt16)(0 + iCounterB);
    nNext     = (UInt16)(nCurrent + iSlices + 1);
    
    // Inside faces swap the first two indices of every triangle in all three bands. This reverses
    // the winding so the interior becomes the front face.
    if (nInsideFaces)
    {
     m_usIndex[iIndexCounter] = (UInt16)(nCurrent + 1);
     iIndexCounter++;
     m_usIndex[iIndexCounter] = nNext;
     iIndexCounter++;
     m_usIndex[iIndexCounter] = (UInt16)(nNext + 1);
     iIndexCounter++;
    }
    
    else
    {
     m_usIndex[iIndexCounter] = nNext;
     iIndexCounter++;
     m_usIndex[iIndexCounter] = (UInt16)(nCurrent + 1);
     iIndexCounter++;
      m_usIndex[iIndexCounter] = (UInt16)(nNext + 1);
      iIndexCounter++;
    }
   }
   
   // Middle bands split each quad between rows iCounterA and iCounterA+1 into two triangles; nNext
   // is the same column one row down.
   for (iCounterA = 1; iCounterA < iRings-1; iCounterA++)
   {
    for (iCounterB = 0; iCounterB < iSlices; iCounterB++)
    {
     nCurrent  = (UInt16)(iCounterA * (iSlices + 1) + iCounterB);
     nNext     = (UInt16)(nCurrent + iSlices + 1);
     
     if (nInsideFaces)
     {
      m_usIndex[iIndexCounter] = nCurrent;
      iIndexCounter++;
      m_usIndex[iIndexCounter] = nNext;
      iIndexCounter++;
      m_usIndex[iIndexCounter] = (UInt16)(nCurrent + 1);
      iIndexCounter++;
      
      m_usIndex[iIndexCounter] = (UInt16)(nCurrent + 1);
      iIndexCounter++;
      m_usIndex[iIndexCounter] = nNext;
      iIndexCounter++; 
      m_usIndex[iIndexCounter] = (UInt16)(nNext + 1);
      iIndexCounter++;
     }
     
     else
     {
      m_usIndex[iIndexCounter] = nCurrent;
      iIndexCounter++;
      m_usIndex[iIndexCounter] = (UInt16)(nCurrent + 1);
      iIndexCounter++;
      m_usIndex[iIndexCounter] = nNext;
      iIndexCounter++;
      
      m_usIndex[iIndexCounter] = nNext;
      iIndexCounter++;
      m_usIndex[iIndexCounter] = (UInt16)(nCurrent + 1);
      iIndexCounter++; 
      m_usIndex[iIndexCounter] = (UInt16)(nNext + 1);
      iIndexCounter++;
     }     
    }
   }
   
   // Bottom band: the last row is the pole, and each triangle touches it only through nNext.
   for (iCounterB = 0; iCounterB < iSlices; iCounterB++)
   {
    nCurrent  = (UInt16)((iRings-1) * (iSlices + 1) + iCounterB);
    nNext     = (UInt16)(nCurrent + iSlices + 1);
    
    if (nInsideFaces)
    {
     m_usIndex[iIndexCounter] = nCurrent;
     iIndexCounter++;
     m_usIndex[iIndexCounter] = nNext;
     iIndexCounter++;
     m_usIndex[iIndexCounter] = (UInt16)(nCurrent + 1);
     iIndexCounter++;
    }
    
    else
    {
     m_usIndex[iIndexCounter] = nCurrent;
     iIndexCounter++;
     m_usIndex[iIndexCounter] = (UInt16)(nCurrent + 1);
     iIndexCounter++;
     m_usIndex[iIndexCounter] = nNext;
     iIndexCounter++;    
    }   
   }
  }

  public void DrawVertexArray()
  {
   // Pinning keeps the garbage collector from moving the array while OpenGL reads it through raw
   // pointers. OpenGL reads client arrays during glDrawElements, so the pin only needs to last
   // until that call returns.
   var hArray = GCHandle.Alloc(m_taVertexAttributes, GCHandleType.Pinned);
   
   try
   {
    nint nStartPointer   = Marshal.UnsafeAddrOfPinnedArrayElement(m_taVertexAttributes, 0);
    // The stride is six floats, with the position at byte 0 and the normal 12 bytes further on, so
    // each array element must keep that layout.
    API.OpenGL32_glVertexPointerip(3, API.OpenGL.GL_FLOAT, 6*sizeof(float), nStartPointer);  
    
    nint nNormalsPointer = IntPtr.Add(nStartPointer, 3*sizeof(float));
    API.OpenGL32_glNormalPointerip(API.OpenGL.GL_FLOAT, 6*sizeof(float), nNormalsPointer);  
    
    API.OpenGL32_glDrawElementsus(API.OpenGL.GL_TRIANGLES, m_iIndexCount, API.OpenGL.GL_UNSIGNED_SHORT, m_usIndex);
   }
   
   catch
   {
   }
   
   finally
   {
    hArray.Free();
   }
  }

  public void DrawVertexArray(Color color, int iAlpha)
  {
   // The current colour stays set for whatever is drawn after this call as well.
   API.OpenGL32_glColor4f(color, iAlpha);
   DrawVertexArray();
  }
 
  public void DrawVertexArray(Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ)
  {
   API.OpenGL32_glPushMatrix();
    // The translation call is skipped when all offsets are zero.
    if (fLocationX != 0 || fLocationY != 0 || fLocationZ != 0) API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
    API.OpenGL32_glColor4f(color, iAlpha);
    DrawVertexArray();
   API.OpenGL32_glPopMatrix();
  }
 
  public void DrawVertexArray(Color color, int iAlpha, float fLocationX, float fLocationY, float fLocationZ, float fRotationX, float fRotationY, float fRotationZ)
  {
   API.OpenGL32_glPushMatrix();
    if (fLocationX != 0 || fLocationY != 0 || fLocationZ != 0) API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
    // Because OpenGL post-multiplies, vertices are rotated about X first, then Y, then Z, and only
    // then translated.
    if (fRotationZ != 0) API.OpenGL32_glRotatef(fRotationZ, 0, 0, 1);
    if (fRotationY != 0) API.OpenGL32_glRotatef(fRotationY, 0, 1, 0);
    if (fRotationX != 0) API.OpenGL32_glRotatef(fRotationX, 1, 0, 0);
    API.OpenGL32_glColor4f(color, iAlpha);
    DrawVertexArray();
   API.OpenGL32_glPopMatrix();
  }
 }
}
