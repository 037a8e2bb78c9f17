namespace QUAMERA.HMES.OpenGL
{
    /// <summary>Static class which helps with FixedPipeline OpenGL code, and replacement when working with display logics.</summary>
    internal static class DisplayList
    {
        /// <summary>This routine will delete a display list.</summary>
        /// <param name="iDisplayList">Display list to delete.</param>
        public static void DeleteDisplayList(ref int iDisplayList)
        {
            // Zero is the "no list" value, so an already-freed or never-built handle is ignored
            // and double deletes are harmless.
            if(iDisplayList == 0) { return; }

            API.OpenGL32_glDeleteLists(iDisplayList, 1);

            // Clearing the caller's variable through ref means later draws and deletes on it
            // become no-ops instead of touching a list name the driver may have reused.
            iDisplayList = 0;
        }

        /// <summary>This routine will delete a display lists.</summary>
        /// <param name="iDisplayList">First display list to delete.</param>
        /// <param name="iRange">Number of lists in range, i.e. 1.</param>
        public static void DeleteDisplayList(ref int iDisplayList, int iRange)
        {
            // A zero handle means nothing was allocated, so the whole range is skipped.
            if(iDisplayList == 0) { return; }
            // A zero range returns before deleting anything, and the caller's handle is left
            // unchanged rather than reset.
            if(iRange == 0) { return; }

            // Frees iRange consecutive names starting at iDisplayList. For example, a handle of 5
            // with a range of 3 frees lists 5, 6 and 7.
            API.OpenGL32_glDeleteLists(iDisplayList, iRange);

            // Only the first name is held by the caller, so resetting it to zero marks the whole
            // range as freed.
            iDisplayList = 0;
        }

        /// <summary>This routine will draw a display list by index.</summary>
        /// <param name="iDisplayList">Display list to draw.</param>
        public static void DrawDisplayList(int iDisplayList)
        {
            // Zero is never drawn, so callers can pass a list that has not been built yet without
            // any check.
            if(iDisplayList == 0) { return; }

            API.OpenGL32_glCallList(iDisplayList);
        }

        /// <summary>This routine will draw a display list by index.</summary>
        /// <param name="iDisplayList">Display list to draw.</param>
        /// <param name="iColor">Color enumeration of surface.</param>
        public static void DrawDisplayList(int iDisplayList, int iColor)
        {
            // The colour is set before the call so the list picks it up unless the list sets its
            // own colour. The colour is not restored afterwards and carries over to later drawing.
            if(iDisplayList == 0) { return; }
            API.OpenGL32_glColor3f(iColor);
            API.OpenGL32_glCallList(iDisplayList);
        }

        /// <summary>This routine will draw a display list by index.</summary>
        /// <param name="iDisplayList">Display list to draw.</param>
        /// <param name="iColor">Color enumeration of surface.</param>
        /// <param name="iAlpha">Alpha enumeration of surface.</param>
        public static void DrawDisplayList(int iDisplayList, int iColor, int iAlpha)
        {
            if(iDisplayList == 0) { return; }
            // Colour and alpha are set together. Transparency only shows if blending is enabled
            // elsewhere.
            API.OpenGL32_glColor4b(iColor, iAlpha);
            API.OpenGL32_glCallList(iDisplayList);
        }

        /// <summary>This routine will draw a display list by index.</summary>
        /// <param name="iDisplayList">Display list to draw.</param>
        /// <param name="iColor">Color enumeration of surface.</param>
        /// <param name="fLocationX">X axis location.</param>
        /// <param name="fLocationY">Y axis location.</param>
        /// <param name="fLocationZ">Z axis location.</param>
        public static void DrawDisplayList(int iDisplayList, int iColor, float fLocationX, float fLocationY, float fLocationZ)
        {
            if(iDisplayList == 0) { return; }

            // The push saves the model-view matrix so the translation affects only this list.
            // Every early return must come before this line, or the matrix stack would be left
            // unbalanced.
            API.OpenGL32_glPushMatrix();

            // Set location of display list.
            if(fLocationX != 0.0f || fLocationY != 0.0f || fLocationZ != 0.0f)
            {
                // The translation is skipped when all three offsets are exactly zero, which avoids
                // a needless matrix multiply. A tiny nonzero offset still translates.
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            }

            // Colour is not part of the matrix stack, so the pop below does not undo it.
            API.OpenGL32_glColor3f(iColor);
            API.OpenGL32_glCallList(iDisplayList);

            // The pop restores the matrix saved by the push above, so the caller's transform is
            // unchanged after the draw.
            API.OpenGL32_glPopMatrix();
        }

        /// <summary>This routine will draw a display list by index.</summary>
        /// <param name="iDisplayList">Display list to draw.</param>
        /// <param name="iColor">Color enumeration of surface.</param>
        /// <param name="iAlpha">Alpha enumeration of surface.</param>
        /// <param name="fLocationX">X axis location.</param>
        /// <param name="fLocationY">Y axis location.</param>
        /// <param name="fLocationZ">Z axis location.</param>
        public static void DrawDisplayList(int iDisplayList, int iColor, int iAlpha, float fLocationX, float fLocationY, float fLocationZ)
        {
            if(iDisplayList == 0) { return; }

            // The matrix is saved before the translation and restored after the draw, so the
            // transforms never leak to the caller.
            API.OpenGL32_glPushMatrix();

            // Set location of display list.
            if(fLocationX != 0.0f || fLocationY != 0.0f || fLocationZ != 0.0f)
            {
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            }

            // Alpha only has a visible effect when blending is enabled by the caller. The colour
            // set here persists after the pop.
            API.OpenGL32_glColor4b(iColor, iAlpha);
            API.OpenGL32_glCallList(iDisplayList);

            API.OpenGL32_glPopMatrix();
        }

        /// <summary>This routine will draw a display list by index.</summary>
        /// <param name="iDisplayList">Display list to draw.</param>
        /// <param name="iColor">Color enumeration of surface.</param>
        /// <param name="fLocationX">X axis location.</param>
        /// <param name="fLocationY">Y axis location.</param>
        /// <param name="fLocationZ">Z axis location.</param>
        /// <param name="fRotationX">X axis rotation.</param>
        /// <param name="fRotationY">Y axis rotation.</param>
        /// <param name="fRotationZ">Z axis rotation.</param>
        public static void DrawDisplayList(int iDisplayList, int iColor, float fLocationX, float fLocationY, float fLocationZ, float fRotationX, float fRotationY, float fRotationZ)
        {
            // The zero check must stay ahead of the push so that no return path skips the matching
            // pop.
            if(iDisplayList == 0) { return; }

            // The translation and up to three rotations are stacked on the saved matrix and all of
            // them are discarded by the pop.
            API.OpenGL32_glPushMatrix();

            // Set location of display list.
            if(fLocationX != 0.0f || fLocationY != 0.0f || fLocationZ != 0.0f)
            {
                // The translation is issued before the rotations, so the list rotates about its
                // own origin and then sits at the given location. Swapping the order would swing
                // it around the world origin.
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            }

            // Set rotation of display list, but only if we need to.
            if(fRotationZ != 0.0f)
            {
                // Rotations are issued as Z, then Y, then X. Because each call post-multiplies the
                // matrix, vertices are turned about X first, then Y, then Z. Reordering these
                // calls changes the final orientation whenever more than one angle is nonzero.
                API.OpenGL32_glRotatef(fRotationZ, 0.0f, 0.0f, 1.0f);
            }
            // Each angle is in degrees, and an angle that is exactly zero skips its rotate call.
            if(fRotationY != 0.0f)
            {
                API.OpenGL32_glRotatef(fRotationY, 0.0f, 1.0f, 0.0f);
            }
            if(fRotationX != 0.0f)
            {
                API.OpenGL32_glRotatef(fRotationX, 1.0f, 0.0f, 0.0f);
            }

            // The colour is applied after the transforms. It is not affected by them and remains
            // set after the pop.
            API.OpenGL32_glColor3f(iColor);
            API.OpenGL32_glCallList(iDisplayList);

            // The pop is paired with the push above and undoes the translation and all rotations.
            API.OpenGL32_glPopMatrix();
        }

        /// <summary>This routine will draw a display list by index.</summary>
        /// <param name="iDisplayList">Display list to draw.</param>
        /// <param name="iColor">Color enumeration of surface.</param>
        /// <param name="iAlpha">Alpha enumeration of surface.</param>
        /// <param name="fLocationX">X axis location.</param>
        /// <param name="fLocationY">Y axis location.</param>
        /// <param name="fLocationZ">Z axis location.</param>
        /// <param name="fRotationX">X axis rotation.</param>
        /// <param name="fRotationY">Y axis rotation.</param>
        /// <param name="fRotationZ">Z axis rotation.</param>
        public static void DrawDisplayList(int iDisplayList, int iColor, int iAlpha, float fLocationX, float fLocationY, float fLocationZ, float fRotationX, float fRotationY, float fRotationZ)
        {
            if(iDisplayList == 0) { return; }

            // This follows the same push, translate, rotate, draw and pop sequence as the
            // colour-only overload, with colour and alpha applied instead.
            API.OpenGL32_glPushMatrix();

            // Set location of display list.
            if(fLocationX != 0.0f || fLocationY != 0.0f || fLocationZ != 0.0f)
            {
                // The translation comes before the rotations so the list spins about its own
                // origin before it is placed.
                API.OpenGL32_glTranslatef(fLocationX, fLocationY, fLocationZ);
            }

            // Set rotation of display list, but only if we need to.
            if(fRotationZ != 0.0f)
            {
                // The Z, then Y, then X call order means vertices are rotated about X first. Keep
                // this order consistent with the colour-only overload.
                API.OpenGL32_glRotatef(fRotationZ, 0.0f, 0.0f, 1.0f);
            }
            if(fRotationY != 0.0f)
            {
                API.OpenGL32_glRotatef(fRotationY, 0.0f, 1.0f, 0.0f);
            }
            if(fRotationX != 0.0f)
            {
                API.OpenGL32_glRotatef(fRotationX, 1.0f, 0.0f, 0.0f);
            }

            // Colour and alpha are set last. They are not part of the matrix state and are not
            // undone by the pop.
            API.OpenGL32_glColor4b(iColor, iAlpha);
            API.OpenGL32_glCallList(iDisplayList);

            // The pop restores the caller's model-view matrix.
            API.OpenGL32_glPopMatrix();
        }
    }
}
