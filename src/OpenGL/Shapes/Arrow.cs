/*
 * Draws arrow shapes as immediate-mode OpenGL line primitives in one of three coordinate planes,
 * chosen by a Common.EAxes value. Each method first clamps the plane selector and its size
 * arguments to limits held in Common. It then works out half sizes from those values, branches on
 * the plane, and issues its own glBegin/glEnd pairs with vertices placed around the local origin.
 * The head-only methods draw just the head, with its tip on the positive axis. The single-arrow
 * methods add a shaft reaching back to minus the length, and the double methods centre the shape
 * on the origin with a head at each end. The class holds no fields, so calls can come in any
 * order, but each needs a current GL context and must not be made inside another glBegin/glEnd
 * pair.
 */
namespace QUAMERA.HMES.OpenGL.Shapes
{
    /// <summary>
    /// Class Arrow.
    /// </summary>
    internal class Arrow
    {
        /// <summary>
        /// Draws the head - simple style.
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow head width.</param>
        /// <param name="fHeight">Arrow head height.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawHeadSimple(Common.EAxes eAxes, float fWidth, float fHeight)
        {
            float f;
            // Values below XY are raised to XY and values above YZ are lowered to YZ by integer
            // comparison. An out-of-range selector therefore lands on an end plane. Any value that
            // is neither XZ nor YZ reaches the default branch and is drawn in the XY plane.
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            // Width is the distance from the base of the head (at 0) to its tip, measured along
            // the drawing axis. A zero or negative width or height is replaced by the Common
            // minimum, and an oversized one by the maximum, before any vertex is built.
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            // f is the half height, so the two barbs sit at +f and -f across the axis. For fHeight
            // 1 and fWidth 2 (inside the limits), the XY vertices are (0, 0.5, 0), (2, 0, 0), (0,
            // -0.5, 0).
            f = fHeight / 2;
            // GL_LINE_STRIP joins the three vertices in order without closing them, so the result
            // is an open V whose point is the tip. No line is drawn across the base between the
            // barbs.
            API.OpenGL32_glBegin(API.GL_LINE_STRIP);
            switch (eAxes)
            {
                // In XZ the tip stays on X and the barbs spread along Z, with Y held at 0.
                case Common.EAxes.XZ:
                    API.OpenGL32_glVertex3f(0, 0, f);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, 0, -f);
                    break;
                // In YZ the tip moves onto the Z axis and the barbs spread along Y, so the head
                // points along +Z instead of +X.
                case Common.EAxes.YZ:
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fWidth);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    break;
                // XY, and any selector not matched above, puts the tip on X and the barbs along Y,
                // with Z held at 0.
                default:
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    break;
            }
            // All three branches share this one glBegin/glEnd pair. A new case must likewise emit
            // only vertices between the two calls.
            API.OpenGL32_glEnd();
        }

        /// <summary>
        /// Draws the head - closed style.
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow head width.</param>
        /// <param name="fHeight">Arrow head height.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawHeadClosed(Common.EAxes eAxes, float fWidth, float fHeight)
        {
            float f;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            // Clamping, half height and vertex positions match the simple head. Only the primitive
            // type below differs.
            f = fHeight / 2;
            // GL_LINE_LOOP adds a closing segment from the last vertex back to the first. The same
            // three points therefore form a closed triangle whose base runs across the axis at 0.
            API.OpenGL32_glBegin(API.GL_LINE_LOOP);
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    API.OpenGL32_glVertex3f(0, 0, f);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, 0, -f);
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fWidth);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    break;
                default:
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    break;
            }
            API.OpenGL32_glEnd();
        }

        /// <summary>
        /// Draws the head - delta style.
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow head width.</param>
        /// <param name="fHeight">Arrow head height.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawHeadDelta(Common.EAxes eAxes, float fWidth, float fHeight)
        {
            float f;
            float fHalfWidth;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            f = fHeight / 2;
            // fHalfWidth puts a fourth vertex on the axis halfway between base and tip. For fWidth
            // 2 it sits at 1, so the loop upper barb, tip, lower barb, notch forms a dart with its
            // back pushed in toward the tip.
            fHalfWidth = fWidth / 2;
            API.OpenGL32_glBegin(API.GL_LINE_LOOP);
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    API.OpenGL32_glVertex3f(0, 0, f);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, 0, -f);
                    // The notch comes last so that the loop's automatic closing edge runs from it
                    // back to the first barb. Putting it elsewhere in the list would change which
                    // edges are drawn.
                    API.OpenGL32_glVertex3f(fHalfWidth, 0, 0);
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fWidth);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fHalfWidth);
                    break;
                default:
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glVertex3f(fHalfWidth, 0, 0);
                    break;
            }
            API.OpenGL32_glEnd();
        }

        /// <summary>
        /// Draws the specified axes - simple style.
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow width.</param>
        /// <param name="fHeight">Arrow height.</param>
        /// <param name="fLength">Arrow length.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawSimple(Common.EAxes eAxes, float fWidth, float fHeight, float fLength)
        {
            float f;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            // Length gets the same clamping as the other sizes. It sets how far the shaft reaches
            // behind the head base into negative coordinates along the drawing axis.
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            f = fHeight / 2;
            // Each branch opens two primitives, so glBegin and glEnd sit inside the cases. The
            // head strip must be ended before the GL_LINES shaft begins, because a glBegin inside
            // an open pair is not allowed.
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    // The head is the same open V as in DrawHeadSimple.
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    API.OpenGL32_glVertex3f(0, 0, f);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, 0, -f);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // The shaft starts at the tip, not at the head base, so it runs through the
                    // middle of the open V. For fWidth 2 and fLength 10 it spans x = 2 to x = -10,
                    // 12 units in all.
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(-fLength, 0, 0);
                    API.OpenGL32_glEnd();
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    // In YZ both the head tip and the shaft lie on Z, with the barbs along Y.
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fWidth);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // The shaft runs from the tip at +fWidth on Z back to -fLength, mirroring the
                    // X-axis cases.
                    API.OpenGL32_glVertex3f(0, 0, fWidth);
                    API.OpenGL32_glVertex3f(0, 0, -fLength);
                    API.OpenGL32_glEnd();
                    break;
                default:
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(-fLength, 0, 0);
                    API.OpenGL32_glEnd();
                    break;
            }
        }

        /// <summary>
        /// Draws the specified axes - closed style (arrow head connected to the line).
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow width.</param>
        /// <param name="fHeight">Arrow height.</param>
        /// <param name="fLength">Arrow length.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawClosed(Common.EAxes eAxes, float fWidth, float fHeight, float fLength)
        {
            float f;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            f = fHeight / 2;
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    // The head is drawn as a closed triangle, as in DrawHeadClosed.
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, 0, f);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, 0, -f);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // The shaft begins at the origin, the middle of the triangle's base, so it
                    // touches the closed head without crossing into it. With fLength 10 it covers
                    // x = 0 to x = -10.
                    API.OpenGL32_glVertex3f(0, 0, 0);
                    API.OpenGL32_glVertex3f(-fLength, 0, 0);
                    API.OpenGL32_glEnd();
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fWidth);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // The YZ shaft also starts at the base midpoint and runs back along -Z.
                    API.OpenGL32_glVertex3f(0, 0, 0);
                    API.OpenGL32_glVertex3f(0, 0, -fLength);
                    API.OpenGL32_glEnd();
                    break;
                default:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(0, 0, 0);
                    API.OpenGL32_glVertex3f(-fLength, 0, 0);
                    API.OpenGL32_glEnd();
                    break;
            }
        }

        /// <summary>
        /// Draws the specified axes - delta style (arrow open in the line side).
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow width.</param>
        /// <param name="fHeight">Arrow height.</param>
        /// <param name="fLength">Arrow length.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawDelta(Common.EAxes eAxes, float fWidth, float fHeight, float fLength)
        {
            float f;
            float fHalfWidth;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            f = fHeight / 2;
            // fHalfWidth is the notch position on the axis, exactly as in DrawHeadDelta.
            fHalfWidth = fWidth / 2;
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    // The head loop lists the notch last so that the closing edge returns from the
                    // notch to the upper barb.
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, 0, f);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, 0, -f);
                    API.OpenGL32_glVertex3f(fHalfWidth, 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // The shaft starts at the notch vertex, so it meets the pushed-in back of the
                    // head. For fWidth 2 and fLength 10 it spans x = 1 to x = -10, and no axis
                    // line is drawn between notch and tip.
                    API.OpenGL32_glVertex3f(fHalfWidth, 0, 0);
                    API.OpenGL32_glVertex3f(-fLength, 0, 0);
                    API.OpenGL32_glEnd();
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fWidth);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fHalfWidth);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // In YZ the notch and shaft lie on Z, at +fHalfWidth and back to -fLength.
                    API.OpenGL32_glVertex3f(0, 0, fHalfWidth);
                    API.OpenGL32_glVertex3f(0, 0, -fLength);
                    API.OpenGL32_glEnd();
                    break;
                default:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glVertex3f(fHalfWidth, 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(fHalfWidth, 0, 0);
                    API.OpenGL32_glVertex3f(-fLength, 0, 0);
                    API.OpenGL32_glEnd();
                    break;
            }
        }

        /// <summary>
        /// Draws the specified axes - simple style (overhead).
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow width.</param>
        /// <param name="fHeight">Arrow height.</param>
        /// <param name="fLength">Arrow length.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawOutline(Common.EAxes eAxes, float fWidth, float fHeight, float fLength)
        {
            float f;
            float f2;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            // f is the head's half height and f2, a quarter of the height, is the shaft's half
            // thickness, so the shaft band is half as tall as the head. For fHeight 1 the barbs
            // sit at ±0.5 and the band edges at ±0.25.
            f = fHeight / 2;
            f2 = fHeight / 4;
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    // One closed loop traces the whole outline. It goes upper barb, tip, lower
                    // barb, in along the base to the lower band edge, back to -fLength, across the
                    // band end, and forward to the upper band edge. The closing edge then runs
                    // from there to the upper barb, finishing the base on that side.
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, 0, f);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, 0, -f);
                    API.OpenGL32_glVertex3f(0, 0, -f2);
                    API.OpenGL32_glVertex3f(-fLength, 0, -f2);
                    API.OpenGL32_glVertex3f(-fLength, 0, f2);
                    API.OpenGL32_glVertex3f(0, 0, f2);
                    API.OpenGL32_glEnd();
                    break;
                // In YZ the tip points along +Z, the band runs back along -Z, and both barbs and
                // band thickness lie along Y.
                case Common.EAxes.YZ:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(0, 0, fWidth);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glVertex3f(0, -f2, 0);
                    API.OpenGL32_glVertex3f(0, -f2, -fLength);
                    API.OpenGL32_glVertex3f(0, f2, -fLength);
                    API.OpenGL32_glVertex3f(0, f2, 0);
                    API.OpenGL32_glEnd();
                    break;
                default:
                    // The XY case uses the same seven-vertex order with the across-axis offsets on
                    // Y.
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, f, 0);
                    API.OpenGL32_glVertex3f(fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(0, -f, 0);
                    API.OpenGL32_glVertex3f(0, -f2, 0);
                    API.OpenGL32_glVertex3f(-fLength, -f2, 0);
                    API.OpenGL32_glVertex3f(-fLength, f2, 0);
                    API.OpenGL32_glVertex3f(0, f2, 0);
                    API.OpenGL32_glEnd();
                    break;
            }
        }

        // double arrow functions--------------------------------------------------------

        /// <summary>
        /// Draws the specified axes - simple style (double head).
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow width.</param>
        /// <param name="fHeight">Arrow height.</param>
        /// <param name="fLength">Arrow length.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawDoubleSimple(Common.EAxes eAxes, float fWidth, float fHeight, float fLength)
        {
            float f;
            float f2;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            // f is the half height of each head. In this method f2 is half the length, not the
            // quarter height it holds in DrawOutline.
            f = fHeight / 2;
            // Each head's base sits at ±f2 and its tip at ±(f2 + fWidth), so the whole shape spans
            // fLength + 2 × fWidth. For fLength 10 and fWidth 2 the bases are at ±5 and the tips
            // at ±7, 14 units tip to tip.
            f2 = fLength / 2;
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    // The positive head is an open V like DrawSimple's, moved out from the origin
                    // to f2.
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    API.OpenGL32_glVertex3f(f2, 0, f);
                    API.OpenGL32_glVertex3f(f2 + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(f2, 0, -f);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // The shaft runs tip to tip through both open heads. -(f2 + fWidth) is the
                    // mirror of the positive tip.
                    API.OpenGL32_glVertex3f(f2 + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(-(f2 + fWidth), 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    // The negative head mirrors the positive one across the origin along the axis.
                    // Only the along-axis coordinate is negated, so the barbs keep their +f and -f
                    // offsets.
                    API.OpenGL32_glVertex3f(-f2, 0, f);
                    API.OpenGL32_glVertex3f(-(f2 + fWidth), 0, 0);
                    API.OpenGL32_glVertex3f(-f2, 0, -f);
                    API.OpenGL32_glEnd();
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    // In YZ the heads and shaft lie along Z and the barbs spread along Y.
                    API.OpenGL32_glVertex3f(0, f, f2);
                    API.OpenGL32_glVertex3f(0, 0, f2 + fWidth);
                    API.OpenGL32_glVertex3f(0, -f, f2);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(0, 0, f2 + fWidth);
                    API.OpenGL32_glVertex3f(0, 0, -(f2 + fWidth));
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    API.OpenGL32_glVertex3f(0, f, -f2);
                    API.OpenGL32_glVertex3f(0, 0, -(f2 + fWidth));
                    API.OpenGL32_glVertex3f(0, -f, -f2);
                    API.OpenGL32_glEnd();
                    break;
                default:
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    API.OpenGL32_glVertex3f(f2, f, 0);
                    API.OpenGL32_glVertex3f(f2 + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(f2, -f, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(f2 + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(-(f2 + fWidth), 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_STRIP);
                    API.OpenGL32_glVertex3f(-f2, f, 0);
                    API.OpenGL32_glVertex3f(-(f2 + fWidth), 0, 0);
                    API.OpenGL32_glVertex3f(-f2, -f, 0);
                    API.OpenGL32_glEnd();
                    break;
            }
        }

        /// <summary>
        /// Draws the specified axes - closed style (double head, arrow heads connected to the line).
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow width.</param>
        /// <param name="fHeight">Arrow height.</param>
        /// <param name="fLength">Arrow length.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawDoubleClosed(Common.EAxes eAxes, float fWidth, float fHeight, float fLength)
        {
            float f;
            float f2;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            f = fHeight / 2;
            // f2 is half the length and places each head base, as in DrawDoubleSimple.
            f2 = fLength / 2;
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    // Both heads are closed triangles drawn with GL_LINE_LOOP.
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(f2, 0, f);
                    API.OpenGL32_glVertex3f(f2 + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(f2, 0, -f);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // The shaft stops at the bases, ±f2, rather than at the tips, so it joins the
                    // two triangles at their base midpoints without entering them. For fLength 10
                    // it spans x = -5 to x = 5.
                    API.OpenGL32_glVertex3f(f2, 0, 0);
                    API.OpenGL32_glVertex3f(-f2, 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(-f2, 0, f);
                    API.OpenGL32_glVertex3f(-(f2 + fWidth), 0, 0);
                    API.OpenGL32_glVertex3f(-f2, 0, -f);
                    API.OpenGL32_glEnd();
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    // In YZ the same three primitives are laid along Z, with the barbs on Y.
                    API.OpenGL32_glVertex3f(0, f, f2);
                    API.OpenGL32_glVertex3f(0, 0, f2 + fWidth);
                    API.OpenGL32_glVertex3f(0, -f, f2);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(0, 0, f2);
                    API.OpenGL32_glVertex3f(0, 0, -f2);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, f, -f2);
                    API.OpenGL32_glVertex3f(0, 0, -(f2 + fWidth));
                    API.OpenGL32_glVertex3f(0, -f, -f2);
                    API.OpenGL32_glEnd();
                    break;
                default:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(f2, f, 0);
                    API.OpenGL32_glVertex3f(f2 + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(f2, -f, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(f2, 0, 0);
                    API.OpenGL32_glVertex3f(-f2, 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(-f2, f, 0);
                    API.OpenGL32_glVertex3f(-(f2 + fWidth), 0, 0);
                    API.OpenGL32_glVertex3f(-f2, -f, 0);
                    API.OpenGL32_glEnd();
                    break;
            }
        }

        /// <summary>
        /// Draws the specified axes - delta style (double head, arrow heads open to the line).
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow width.</param>
        /// <param name="fHeight">Arrow height.</param>
        /// <param name="fLength">Arrow length.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawDoubleDelta(Common.EAxes eAxes, float fWidth, float fHeight, float fLength)
        {
            float f;
            float fHalfLength;
            float fHalfWidth;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            f = fHeight / 2;
            // fHalfLength places each head base and fHalfWidth sets how far the notch sits inside
            // each head. For fLength 10 and fWidth 2 the bases are at ±5, the notches at ±6 and
            // the tips at ±7.
            fHalfLength = fLength / 2;
            fHalfWidth = fWidth / 2;
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(fHalfLength, 0, f);
                    API.OpenGL32_glVertex3f(fHalfLength + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(fHalfLength, 0, -f);
                    // The notch vertex comes last so that the loop closes from it back to the
                    // first barb, giving the dart shape of DrawHeadDelta.
                    API.OpenGL32_glVertex3f(fHalfLength + fHalfWidth, 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    // The shaft joins notch to notch, ±(fHalfLength + fHalfWidth), so it meets
                    // each head at its inner vertex. With the numbers above it spans -6 to 6.
                    API.OpenGL32_glVertex3f(fHalfLength + fHalfWidth, 0, 0);
                    API.OpenGL32_glVertex3f(-(fHalfLength + fHalfWidth), 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    // The negative head uses the same vertex order with the along-axis coordinate
                    // negated.
                    API.OpenGL32_glVertex3f(-fHalfLength, 0, f);
                    API.OpenGL32_glVertex3f(-(fHalfLength + fWidth), 0, 0);
                    API.OpenGL32_glVertex3f(-fHalfLength, 0, -f);
                    API.OpenGL32_glVertex3f(-(fHalfLength + fHalfWidth), 0, 0);
                    API.OpenGL32_glEnd();
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    // In YZ all along-axis values move to Z and the barb offsets to Y.
                    API.OpenGL32_glVertex3f(0, f, fHalfLength);
                    API.OpenGL32_glVertex3f(0, 0, fHalfLength + fWidth);
                    API.OpenGL32_glVertex3f(0, -f, fHalfLength);
                    API.OpenGL32_glVertex3f(0, 0, fHalfLength + fHalfWidth);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(0, 0, fHalfLength + fHalfWidth);
                    API.OpenGL32_glVertex3f(0, 0, -(fHalfLength + fHalfWidth));
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(0, f, -fHalfLength);
                    API.OpenGL32_glVertex3f(0, 0, -(fHalfLength + fWidth));
                    API.OpenGL32_glVertex3f(0, -f, -fHalfLength);
                    API.OpenGL32_glVertex3f(0, 0, -(fHalfLength + fHalfWidth));
                    API.OpenGL32_glEnd();
                    break;
                default:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(fHalfLength, f, 0);
                    API.OpenGL32_glVertex3f(fHalfLength + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(fHalfLength, -f, 0);
                    API.OpenGL32_glVertex3f(fHalfLength + fHalfWidth, 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINES);
                    API.OpenGL32_glVertex3f(fHalfLength + fHalfWidth, 0, 0);
                    API.OpenGL32_glVertex3f(-(fHalfLength + fHalfWidth), 0, 0);
                    API.OpenGL32_glEnd();
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(-fHalfLength, f, 0);
                    API.OpenGL32_glVertex3f(-(fHalfLength + fWidth), 0, 0);
                    API.OpenGL32_glVertex3f(-fHalfLength, -f, 0);
                    API.OpenGL32_glVertex3f(-(fHalfLength + fHalfWidth), 0, 0);
                    API.OpenGL32_glEnd();
                    break;
            }
        }

        /// <summary>
        /// Draws the specified axes - simple style (double head, overhead).
        /// </summary>
        /// <param name="eAxes">The axes.</param>
        /// <param name="fWidth">Arrow width.</param>
        /// <param name="fHeight">Arrow height.</param>
        /// <param name="fLength">Arrow length.</param>
        /// <remarks>Draw in the 3D space with the Z axis forward,
        /// X axis starting from 0 and going towards the end,
        /// and independent Y axis at 0.</remarks>
        public void DrawDoubleOutline(Common.EAxes eAxes, float fWidth, float fHeight, float fLength)
        {
            float f;
            float f2;
            float f3;
            if ((int)eAxes < (int)Common.EAxes.XY) eAxes = Common.EAxes.XY;
            if ((int)eAxes > (int)Common.EAxes.YZ) eAxes = Common.EAxes.YZ;
            if (fWidth < Common.WIDTH_MINIMUM) fWidth = Common.WIDTH_MINIMUM;
            if (fWidth > Common.WIDTH_MAXIMUM) fWidth = Common.WIDTH_MAXIMUM;
            if (fHeight < Common.HEIGHT_MINIMUM) fHeight = Common.HEIGHT_MINIMUM;
            if (fHeight > Common.HEIGHT_MAXIMUM) fHeight = Common.HEIGHT_MAXIMUM;
            if (fLength < Common.LENGTH_MINIMUM) fLength = Common.LENGTH_MINIMUM;
            if (fLength > Common.LENGTH_MAXIMUM) fLength = Common.LENGTH_MAXIMUM;
            // f is the head half height and f2 is the shaft half thickness, a quarter of the
            // height.
            f = fHeight / 2;
            f2 = fHeight / 4;
            // f3 is half the length, where each head base sits. For fHeight 1, fLength 10 and
            // fWidth 2, the barbs are at ±0.5, the band edges at ±0.25, the bases at ±5 and the
            // tips at ±7.
            f3 = fLength / 2;
            switch (eAxes)
            {
                case Common.EAxes.XZ:
                    // A single ten-vertex loop goes round the whole double arrow. It runs from the
                    // positive head's upper barb through its tip to its lower barb, then along the
                    // lower band edge to the negative head. It goes round that head from its lower
                    // barb through its tip to its upper barb, then back along the upper band edge.
                    // The closing edge joins the upper band edge to the first barb.
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    API.OpenGL32_glVertex3f(f3, 0, f);
                    API.OpenGL32_glVertex3f(f3 + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(f3, 0, -f);
                    API.OpenGL32_glVertex3f(f3, 0, -f2);
                    API.OpenGL32_glVertex3f(-f3, 0, -f2);
                    API.OpenGL32_glVertex3f(-f3, 0, -f);
                    API.OpenGL32_glVertex3f(-(f3 + fWidth), 0, 0);
                    API.OpenGL32_glVertex3f(-f3, 0, f);
                    API.OpenGL32_glVertex3f(-f3, 0, f2);
                    API.OpenGL32_glVertex3f(f3, 0, f2);
                    API.OpenGL32_glEnd();
                    break;
                case Common.EAxes.YZ:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    // In YZ the loop keeps the same order with the length along Z and the
                    // across-axis offsets on Y.
                    API.OpenGL32_glVertex3f(0, f, f3);
                    API.OpenGL32_glVertex3f(0, 0, f3 + fWidth);
                    API.OpenGL32_glVertex3f(0, -f, f3);
                    API.OpenGL32_glVertex3f(0, -f2, f3);
                    API.OpenGL32_glVertex3f(0, -f2, -f3);
                    API.OpenGL32_glVertex3f(0, -f, -f3);
                    API.OpenGL32_glVertex3f(0, 0, -(f3 + fWidth));
                    API.OpenGL32_glVertex3f(0, f, -f3);
                    API.OpenGL32_glVertex3f(0, f2, -f3);
                    API.OpenGL32_glVertex3f(0, f2, f3);
                    API.OpenGL32_glEnd();
                    break;
                default:
                    API.OpenGL32_glBegin(API.GL_LINE_LOOP);
                    // The XY case repeats the ten-vertex order with the offsets on Y.
                    API.OpenGL32_glVertex3f(f3, f, 0);
                    API.OpenGL32_glVertex3f(f3 + fWidth, 0, 0);
                    API.OpenGL32_glVertex3f(f3, -f, 0);
                    API.OpenGL32_glVertex3f(f3, -f2, 0);
                    API.OpenGL32_glVertex3f(-f3, -f2, 0);
                    API.OpenGL32_glVertex3f(-f3, -f, 0);
                    API.OpenGL32_glVertex3f(-(f3 + fWidth), 0, 0);
                    API.OpenGL32_glVertex3f(-f3, f, 0);
                    API.OpenGL32_glVertex3f(-f3, f2, 0);
                    API.OpenGL32_glVertex3f(f3, f2, 0);
                    API.OpenGL32_glEnd();
                    break;
            }
        }
    }
}
