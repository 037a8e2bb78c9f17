/*
 * Extension methods that clear a SearchControl's filter and attach the client whose data its
 * search text filters.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace QUAMERA.HMES.DevExpressx
{
    internal static class SearchControlx
    {
        public static void ClearFilter(this SearchControl searchControl)
        {
            // Instance members take precedence over extensions, so this calls the control's own
            // ClearFilter rather than itself.
            searchControl.ClearFilter();
        }

        public static void Client(this SearchControl searchControl, ISearchControlClient searchClient)
        {
            searchControl.Client = searchClient;
        }
    }
}
