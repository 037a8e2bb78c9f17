/*
 * Checks and normalises the inputs of a combine operation, then hands the work to
 * Filter.Combine.Execute, which writes into the output map. Inputs A and B and the output must be
 * non-empty and share dimensions, the mask is required only for the Mask combine type, and the
 * type and amount are pulled back into their ranges first. The source enums and their display
 * string lists are kept index-aligned, so a list position can be cast directly to the enum value.
 */
using System.ComponentModel;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Summary description for Combine.
    /// </summary>
	internal class Combine
	{
        #region Public Constants

        public const Combine.ECombineSource COMBINESOURCE_DEFAULT = ECombineSource.Feedback;
        public const Combine.ECombineSource COMBINESOURCE_MINIMUM = ECombineSource.Feedback;
        public const Combine.ECombineSource COMBINESOURCE_MAXIMUM = ECombineSource.TerrainStack;
        public const int COMBINESOURCE_COUNT = 3;

        /// <summary>
        /// The order of these resource strings must follow ECombineSource's values 0, 1 and 2, and
        /// COMBINESOURCE_COUNT must stay equal to the list length.
        /// </summary>
        public static string[] CombineSourceList = new string[] { Properties.Resources.zModify_Combine_CombineSource_Feedback, Properties.Resources.zModify_Combine_CombineSource_ExternalFile, Properties.Resources.zModify_Combine_CombineSource_TerrainStack };


        public const Combine.EMaskSource MASKSOURCE_DEFAULT = EMaskSource.None;
        public const Combine.EMaskSource MASKSOURCE_MINIMUM = EMaskSource.None;
        public const Combine.EMaskSource MASKSOURCE_MAXIMUM = EMaskSource.TerrainStack;
        public const int MASKSOURCE_COUNT = 3;

        public static string[] MaskSourceList = new string[] { Properties.Resources.zModify_Combine_CombineSource_None, Properties.Resources.zModify_Combine_CombineSource_ExternalFile, Properties.Resources.zModify_Combine_CombineSource_TerrainStack };

        #endregion Public Constants


        #region Public Types

        public enum ECombineSource { Feedback = 0, ExternalFile = 1, TerrainStack = 2 }

        public enum EMaskSource { None = 0, ExternalFile = 1, TerrainStack = 2 }

        #endregion Public Types


        #region Public Methods

        /// <summary>
        /// Returns false as soon as any required map is missing or mismatched, before anything is
        /// written; once validation passes it returns true.
        /// </summary>
        public bool Execute(Filter.Combine.ECombineType eCombineType, float fCombineAmount, Datamap cDatamapInA, Datamap cDatamapInB, Datamap cDatamapMask, Datamap cDatamapOut, BackgroundWorker cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamapInA))
            { return false; }

            if (Datamap.IsNullOrEmpty(cDatamapInB))
            { return false; }

            if (Datamap.IsNullOrEmpty(cDatamapOut))
            { return false; }

            if (!cDatamapInA.AreDimensionsEqual(cDatamapInB))
            { return false; }

            if (!cDatamapInA.AreDimensionsEqual(cDatamapOut))
            { return false; }

            if (eCombineType == Filter.Combine.ECombineType.Mask)
            {
                if (Datamap.IsNullOrEmpty(cDatamapMask))
                { return false; }

                if (!cDatamapInA.AreDimensionsEqual(cDatamapMask))
                { return false; }
            }

            // An out-of-range enum, such as one cast from a larger integer, is snapped to None or
            // Mask rather than rejected.
            if (eCombineType < Filter.Combine.ECombineType.None)
            { eCombineType = Filter.Combine.ECombineType.None; }

            if (eCombineType > Filter.Combine.ECombineType.Mask)
            { eCombineType = Filter.Combine.ECombineType.Mask; }

            // The amount is held to 0..100, so a request of 120 is passed on as 100.
            if (fCombineAmount < 0.0f)
            { fCombineAmount = 0.0f; }

            if (fCombineAmount > 100.0f)
            { fCombineAmount = 100.0f; }


            QUAMERA.HMES.Filter.Combine.Execute(eCombineType, fCombineAmount, cDatamapInA, cDatamapInB, cDatamapMask, cDatamapOut, cBackgroundWorker);
            return true;
        }

        #endregion Public Methods
	}
}
