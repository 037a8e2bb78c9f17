using System;
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Blends a datamap toward a constant or another datamap, in place. All values are treated as
    /// percentages in the range 0 to 100.
    /// </summary>
    class Blend
    {
        #region[ . . . . .   ENUM TYPE:  EBlendSource   . . . . . ]

        //-------------------------------------------------
        public enum EBlendSource
        {
            /// <summary>
            /// These values are used as indexes into BlendSourceList, so their order must match the
            /// order of the strings in that list.
            /// </summary>
            ConstantValue = 0,
            ExternalFile = 1,
            TerrainStack = 2,
        }
        #endregion[ - - - - -   ENUM TYPE:  EBlendSource   - - - - - ]


        #region[ . . . . .   CONSTANT:  BLENDCONSTANTVALUE  . . . . . ]

        //--------------------------
        public const Single BLENDCONSTANTVALUE_MINIMUM = 0F;
        public const Single BLENDCONSTANTVALUE_MAXIMUM = 100F;
        public const Single BLENDCONSTANTVALUE_DEFAULT = 0F;
        #endregion[ - - - - -   CONSTANT:  BLENDCONSTANTVALUE  - - - - - ]


        #region[ . . . . .   CONSTANT:  BLENDAMOUNT  . . . . . ]

        //-------------------------
        public const Single BLENDAMOUNT_MINIMUM = 0F;
        public const Single BLENDAMOUNT_MAXIMUM = 100F;
        public const Single BLENDAMOUNT_DEFAULT = 0F;
        #endregion[ - - - - -   CONSTANT:  BLENDAMOUNT  - - - - - ]


        #region[ . . . . .   CONSTANT:  DOINVERTALPHA  . . . . . . .  ]

        //------------------------
        public const Boolean DOINVERTALPHA_DEFAULT = false;
        #endregion[ - - - - -   CONSTANT:  DOINVERTALPHA  - - - - - - ]


        #region[ . . . . .   LIST:  BLENDSOURCE  . . . . . ]

        //-------------------
        public const Blend.EBlendSource BLENDSOURCE_DEFAULT = Blend.EBlendSource.ConstantValue;               // Needs to be set in Resources.resx !!! zModify_Blend_BlendType_Default
        public const Blend.EBlendSource BLENDSOURCE_MINIMUM = Blend.EBlendSource.ConstantValue;               // Needs to be set in Resources.resx !!! zModify_Blend_BlendType_Minimum
        public const Blend.EBlendSource BLENDSOURCE_MAXIMUM = Blend.EBlendSource.TerrainStack;                // Needs to be set in Resources.resx !!! zModify_Blend_BlendType_Maximum

        /// <summary>
        /// This must equal the number of EBlendSource values, because it sizes BlendSourceList.
        /// </summary>
        public const Int32 BLENDSOURCE_COUNT = 3;                   // Needs to be set in Resources.resx !!! zModify_Blend_BlendSource_Count
        public static String[] BlendSourceList = new String[BLENDSOURCE_COUNT] {            // Needs to be set in Resources.resx - Strings with prefix: "zModify_Blend_BlendSource_"
            Properties.Resources.zModify_Blend_BlendSource_ConstantValue,
            Properties.Resources.zModify_Blend_BlendSource_ExternalFile,
            Properties.Resources.zModify_Blend_BlendSource_TerrainStack };
        #endregion[ - - - - -   LIST:  BLENDSOURCE  - - - - - ]


        #region[ . . . . .   ENUM TYPE: EAlphaSource   . . . . . ]

        //----------------------------------------------------------
        public enum EAlphaSource
        {
            /// <summary>
            /// Same ordering rule as EBlendSource: these values index AlphaSourceList.
            /// </summary>
            None = 0,
            ExternalFile = 1,
            TerrainStack = 2,
        }
        #endregion[ - - - - -   ENUM TYPE: EAlphaSource  - - - - - ]


        #region[ . . . . .   LIST:  ALPHASOURCE  . . . . . ]

        //-------------------
        public const Blend.EAlphaSource ALPHASOURCE_DEFAULT = Blend.EAlphaSource.None;               // Needs to be set in Resources.resx !!! zModify_Blend_BlendType_Default
        public const Blend.EAlphaSource ALPHASOURCE_MINIMUM = Blend.EAlphaSource.None;               // Needs to be set in Resources.resx !!! zModify_Blend_BlendType_Minimum
        public const Blend.EAlphaSource ALPHASOURCE_MAXIMUM = Blend.EAlphaSource.TerrainStack;                // Needs to be set in Resources.resx !!! zModify_Blend_BlendType_Maximum

        /// <summary>
        /// This must equal the number of EAlphaSource values, because it sizes AlphaSourceList.
        /// </summary>
        public const Int32 ALPHASOURCE_COUNT = 3;                   // Needs to be set in Resources.resx !!! zModify_Blend_BlendSource_Count
        public static String[] AlphaSourceList = new String[ALPHASOURCE_COUNT] {            // Needs to be set in Resources.resx - Strings with prefix: "zModify_Blend_BlendSource_"
            Properties.Resources.zModify_Blend_BlendSource_None,
            Properties.Resources.zModify_Blend_BlendSource_ExternalFile,
            Properties.Resources.zModify_Blend_BlendSource_TerrainStack };
        #endregion[ - - - - -   LIST:  ALPHASOURCE  - - - - - ]

        #region[ . . . . .   METHOD:  Execute()  . . . . . ]

       /*------------------------------------------------------
        * METHOD:  Execute()
        *
        * Parameters: 
        *     Datamap cDatamap:                      Datamap object containing data values. This map is modified with this method. 
        *     Blend.EBlendSource eBlendSource:       See enum Blend.EBlendSource for options.
        *     Single fBlendConstantValue:            BlendConstantValue (0 to 100%), used if blend source is set to ConstantValue
        *     Datamap cBlendDatamap:                 The blend datamap. Used if blend source is set to ExternalFile or TerrainStack
        *     Datamap cAlphaDatamap:                 The alpha datamap (values 0% to 100%).
        *     Boolean nDoUseAlpha:                   Flag, indicating that the alpha should be used when blending.
        *     Boolean nDoInvertAlpha:                Flag, indicating that the alpha should be inverted (NOTE: Only used if nDoUseAlpha is set)
        *     Single fBlendAmount:                   Amount to blend in as a percentage (0 to 100%).
        *     
        * Return Value:  Boolean, True if function was executed successfully
        *
        * Description:  Modifies the datamap by blending in a constant value or a blend datamap, either by a fixed
        *               amount or weighted by the alpha datamap.
       *------------------------------------------------------*/
        public Boolean Execute(
            Datamap cDatamap,
            Blend.EBlendSource eBlendSource,
            Single fBlendConstantValue,
            Datamap cBlendDatamap,
            Datamap cAlphaDatamap,
            Boolean nDoUseAlpha,
            Boolean nDoInvertAlpha,
            Single fBlendAmount, 
            BackgroundWorker? cBackgroundWorker)
        {
            // On any failed check below, the method returns false before any cell is written, so
            // the datamap stays unchanged.
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // Only the datamap sources are checked here. For ConstantValue the blend datamap is
            // not validated.
            if ((eBlendSource == Blend.EBlendSource.ExternalFile) || (eBlendSource == Blend.EBlendSource.TerrainStack))
            {
                if (Datamap.IsNullOrEmpty(cBlendDatamap))
                    return false;

                // Equal dimensions guarantee that the [z][x] reads in Execute_S stay inside the
                // blend array.
                if (!cDatamap.AreDimensionsEqual(cBlendDatamap))        // NOTE: This will often not be the case when user selects a blend datamap
                    return false;                                       //       before the operation has started. In such case, this method is not called.
            }
                    
            // The alpha map is only validated when it will be read. Otherwise it may be empty or
            // have any size.
            if (nDoUseAlpha)
            { 
                if (Datamap.IsNullOrEmpty(cAlphaDatamap))
                    return false;

                if (!cDatamap.AreDimensionsEqual(cAlphaDatamap))
                    return false;
            }
            
            // Out-of-range inputs are clamped rather than rejected. For example, a constant of 130
            // becomes 100.
            if (fBlendConstantValue < Blend.BLENDCONSTANTVALUE_MINIMUM)
                fBlendConstantValue = Blend.BLENDCONSTANTVALUE_MINIMUM;
            
            if (fBlendConstantValue > Blend.BLENDCONSTANTVALUE_MAXIMUM)
                fBlendConstantValue = Blend.BLENDCONSTANTVALUE_MAXIMUM;
            
            // The clamp keeps the weight in Execute_S between 0 and 1 in the fixed-amount path,
            // and between 0 and 2 in the alpha path.
            if (fBlendAmount < Blend.BLENDAMOUNT_MINIMUM)
                fBlendAmount = Blend.BLENDAMOUNT_MINIMUM;
            
            if (fBlendAmount > Blend.BLENDAMOUNT_MAXIMUM)
                fBlendAmount = Blend.BLENDAMOUNT_MAXIMUM;

            Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length);

            return Execute_S(cDatamap, eBlendSource, fBlendConstantValue, cBlendDatamap, cAlphaDatamap, nDoUseAlpha, nDoInvertAlpha, fBlendAmount, cBackgroundWorker);
        }
        #endregion[ - - - - -   METHOD:  Execute()  - - - - - ]


        #region[ . . . . .   METHOD:  Execute_S()  . . . . . ]

       /*------------------------------------------------------
        * METHOD:  Execute_S()
        *
        * Parameters: 
        *     Datamap cDatamap:                      Datamap object containing data values. This map is modified with this method. 
        *     Blend.EBlendSource eBlendSource:       See enum Blend.EBlendSource for options.
        *     Single fBlendConstantValue:            BlendConstantValue (0 to 100%), used if blend source is set to ConstantValue
        *     Datamap cBlendDatamap:                 The blend datamap. Used if blend source is set to ExternalFile or TerrainStack
        *     Datamap cAlphaDatamap:                 The alpha datamap (values 0% to 100%).
        *     Boolean nDoUseAlpha:                   Flag, indicating that the alpha should be used when blending.
        *     Boolean nDoInvertAlpha:                Flag, indicating that the alpha should be inverted (NOTE: Only used if nDoUseAlpha is set)
        *     Single fBlendAmount:                   Amount to blend in as a percentage (0 to 100%).
        *     
        * Return Value:  Boolean, True if function was executed successfully
        *
        * Description:  Modifies the datamap by blending in a constant value or a blend datamap, either by a fixed
        *               amount or weighted by the alpha datamap.
        *
        * S:  This is a single threaded version, with no checking for valid parameters
       *------------------------------------------------------*/
        private Boolean Execute_S(
            Datamap cDatamap,
            Blend.EBlendSource eBlendSource,
            Single fBlendConstantValue,
            Datamap cBlendDatamap,
            Datamap cAlphaDatamap,
            Boolean nDoUseAlpha,
            Boolean nDoInvertAlpha,
            Single fBlendAmount, 
            BackgroundWorker? cBackgroundWorker)
        {
            Int32 x, z;
            Single fActualBlendValue, fIntensity, fOldDatamapValue, fAlpha, fMapBlendValue, fMapAlphaValue;
            Single fAlphaAmountScaling, fNewAmount, fInverseAmount;

            // The array is indexed [z][x]: z selects the row, from 0 to Length-1, and x selects
            // the column, from 0 to Width-1.
            Int32 nMapWidth = cDatamap.Width;
            Int32 nMapLength = cDatamap.Length;
            Single[][] aDatamap = cDatamap.Array;
            Single[][] aBlendDatamap = cBlendDatamap.Array;
            Single[][] aAlphaDatamap = cAlphaDatamap.Array;

            // =============================================================
            BackgroundWorkerProgress.Report.SetReportProgressInterval(nMapLength);

            // =============================================================
            if (!nDoUseAlpha)
            {
                // With no alpha, the weight is the same for every cell, so it is computed once
                // before the loops.
                fNewAmount = fBlendAmount / 100F;
                fInverseAmount = 1F - fNewAmount;

                for (z = 0; z < nMapLength; z++)
                {
                    for (x = 0; x < nMapWidth; x++)
                    {   
                        switch (eBlendSource)
                        {
                            // Any unrecognized source value falls through to the constant, so the
                            // blend value is never left unassigned.
                            case Blend.EBlendSource.ConstantValue:
                            default:
                                fActualBlendValue = fBlendConstantValue;            // Level 1: ConstantValue
                                break;

                            case Blend.EBlendSource.ExternalFile:
                            case Blend.EBlendSource.TerrainStack:
                                fActualBlendValue = aBlendDatamap[z][x];            // Level 1: External File
                                break;
                        }

                        // This is a linear mix. For example, old 40, blend 80 and amount 25% give
                        // 40*0.75 + 80*0.25 = 50. At amount 0 the old value is kept; at 100 the
                        // blend value replaces it.
                        fIntensity = aDatamap[z][x] * fInverseAmount + fActualBlendValue * fNewAmount;
                        // If both inputs lie in 0 to 100, the mix already stays in that range. The
                        // clamp only matters when stored map values fall outside it.
                        if (fIntensity < 0) fIntensity = 0;
                        if (fIntensity > 100F) fIntensity = 100F;
                        aDatamap[z][x] = fIntensity;
                    }

                    // Progress is reported after each completed row, so the reported value z means
                    // rows 0 to z are finished.
                    BackgroundWorkerProgress.Report.ReportProgress(z, cBackgroundWorker);
                }
            }
            else  // if (nDoUseAlpha)
            {
                for (z = 0; z < nMapLength; z++)
                {
                    for (x = 0; x < nMapWidth; x++)
                    {
                        switch (eBlendSource)
                        {
                            case Blend.EBlendSource.ConstantValue:
                            default:
                                fActualBlendValue = fBlendConstantValue;       // Sets source of actual blend value to ConstantValue
                                break;

                            case Blend.EBlendSource.ExternalFile:
                            case Blend.EBlendSource.TerrainStack:
                                fActualBlendValue = aBlendDatamap[z][x];        // Sets source of actual blend value to ExternalFile or TerrainStack
                                break;
                        }

                        // Dividing by 50 instead of 100 lets the amount scale alpha from 0 to 2
                        // times. At 50% the alpha is unchanged. For example, alpha 60 at amount 75
                        // gives 60*1.5 = 90, and at amount 100 gives 120, which is then clamped to
                        // 100.
                        fAlphaAmountScaling = fBlendAmount / 50F;

                        fAlpha = aAlphaDatamap[z][x];
                        fOldDatamapValue = aDatamap[z][x];

                        // Inversion happens before amount scaling. So alpha 30 inverted becomes
                        // 70, and only then is it scaled.
                        if (nDoInvertAlpha)  // Invert Alpha
                            fAlpha = (100F - fAlpha);

                        // Alpha Amount Scaling, 0 to 200% scaling
                        fAlpha = fAlpha * fAlphaAmountScaling;

                        // Clamping after scaling keeps the per-cell weight between 0 and 1.
                        // Without it, an alpha above 100 would give a negative inverse weight and
                        // overshoot past the blend value.
                        if (fAlpha < 0F)
                            fAlpha = 0F;

                        if (fAlpha > 100F)
                            fAlpha = 100F;

                        // =============================
                        // Recieve alpha and olf datamap values, and blend values
                        fMapAlphaValue = fAlpha;                        // Recieve alpha value
                        fOldDatamapValue = aDatamap[z][x];              // Recieve old datamap value
                        fMapBlendValue = fActualBlendValue;             // Recieve new value. Is found in switch above

                        // Each cell gets its own weight from its alpha. For example, alpha 90 with
                        // old 20 and blend 100 gives 20*0.1 + 100*0.9 = 92.
                        fNewAmount = fMapAlphaValue / 100F;
                        fInverseAmount = 1F - fNewAmount;

                        fIntensity = fOldDatamapValue * fInverseAmount + fMapBlendValue * fNewAmount;

                        // The clamp here serves the same purpose as in the fixed-amount path: it
                        // only matters when the old or blend values are outside 0 to 100.
                        if (fIntensity < 0F) fIntensity = 0F;
                        if (fIntensity > 100F) fIntensity = 100F;

                        aDatamap[z][x] = fIntensity;
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(z, cBackgroundWorker);
                }
            }

            // Derived properties of the map are refreshed only after every cell has been written,
            // so they reflect the blended values.
            cDatamap.CalculateProperties();

            return true;
        }
        #endregion[ - - - - -   METHOD:  Execute_S()  - - - - - ]


        #region[ . . . . .   METHOD:  Execute_T()  . . . . . ]

       /*------------------------------------------------------
        * METHOD:  Execute_T()
        *
        * Parameters: 
        *     Datamap cDatamap:                      Datamap object containing data values.
        *     Blend.EBlendSource eBlendType:         See enum Blend.EBlendSource for options.
        *     Single fBlendValue:                    Blend constant value (0 to 100%).
        *     Datamap cBlendDatamap:                 The blend datamap.
        *     Datamap cAlphaDatamap:                 The alpha datamap (values 0% to 100%).
        *     Boolean nDoUseAlpha:                   Flag, indicating that the alpha should be used when blending.
        *     Boolean nDoInvertAlpha:                Flag, indicating that the alpha should be inverted.
        *     Single fBlendAmount:                   Amount to blend in as a percentage (0 to 100%).
        *     
        * Return Value:  Boolean, always True
        *
        * T:  Multi threaded version; currently makes no changes to the datamap.
       *------------------------------------------------------*/
        private Boolean Execute_T(
            Datamap cDatamap,
            Blend.EBlendSource eBlendType,
            Single fBlendValue,
            Datamap cBlendDatamap,
            Datamap cAlphaDatamap,
            Boolean nDoUseAlpha,
            Boolean nDoInvertAlpha,
            Single fBlendAmount, 
            BackgroundWorker? cBackgroundWorker)
        {
            return true;
        }
        #endregion[ - - - - -   METHOD:  Execute_T()  - - - - - ]

    }
}
