/*
 * Lets the user view, delete, rename, sort and import map favorites, keeping the list box in step
 * with the favorites held by Common. The list is filled from Common.FavoritesDescriptionList, and
 * a list index is passed straight to Common as the favorite's index, so list order must match
 * Common's order. After every change the list is cleared, refilled from Common and set back to the
 * first item. Choosing an item shows its zoom level and tile X and Y in the value labels. The
 * cursor is set to AppStarting during construction and put back to Default once the form is shown.
 */
using DevExpress.XtraEditors;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES;

namespace QUAMERA.HMES.MapperExplorer
{
    public partial class xformFavoritesEdit : XtraForm
    {
        public xformFavoritesEdit()
        {
            InitializeComponent();
            this.InitializeFormContent();
        }


        private void InitializeFormContent()
        {
            // Stays until xformFavoritesEdit_Shown resets it, so the wait cursor covers loading of
            // the list in the Load handler.
            Cursor.Current = Cursors.AppStarting;

            //D3324
            XtraFormx.SetFixedDialogHelpProperties(this);
        }


        private void xformFavoritesEdit_Load(object sender, EventArgs e)
        {
            // Selecting index zero right after filling sets the starting selection for the detail
            // labels.
            ListBoxControlx.AddRange(this.listBoxControlFavorites, Common.FavoritesDescriptionList);
            ListBoxControlx.SelectIndexZero(this.listBoxControlFavorites);
        }


        private void xformFavoritesEdit_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }


        private void listBoxControlFavorites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both guards keep Common's getters from being called with the index -1 that an empty
            // or unselected list reports.
            if (this.listBoxControlFavorites.Items.Count == 0)
            {
                return;
            }

            if (this.listBoxControlFavorites.SelectedIndex < 0)
            {
                return;
            }

            // All three labels use the same SelectedIndex, so they always describe one favorite.
            this.labelControlZoomLevelValue.Text = Common.GetFavoritesItemZoom(this.listBoxControlFavorites.SelectedIndex).ToString();
            this.labelControlTileXValue.Text = Common.GetFavoritesItemTileX(this.listBoxControlFavorites.SelectedIndex).ToString();
            this.labelControlTileYValue.Text = Common.GetFavoritesItemTileY(this.listBoxControlFavorites.SelectedIndex).ToString();
        }


        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            if (this.listBoxControlFavorites.Items.Count == 0)
            {
                return;
            }

            // The list is rebuilt from Common instead of removing the one item, so its indexes
            // stay aligned with Common's after the deletion.
            Common.FavoritesDelete(this.listBoxControlFavorites.SelectedIndex);

            ListBoxControlx.Clear(this.listBoxControlFavorites);
            ListBoxControlx.AddRange(this.listBoxControlFavorites, Common.FavoritesDescriptionList);
            ListBoxControlx.SelectIndexZero(this.listBoxControlFavorites);

            //If the list is now empty, clear all favorites details
            if (this.listBoxControlFavorites.Items.Count == 0)
            {
                //D5908
                this.labelControlZoomLevelValue.Text = null;
                // Otherwise the labels would keep showing the deleted favorite's values, since no
                // selection event updates them on an empty list.
                this.labelControlTileXValue.Text = null;
                this.labelControlTileYValue.Text = null;
            }
        }


        private void simpleButtonRename_Click(object sender, EventArgs e)
        {
            if (this.listBoxControlFavorites.Items.Count == 0)
            {
                return;
            }

            //D5388
            int selectIndex = this.listBoxControlFavorites.SelectedIndex;

            // The current description is offered as the default text, so the user edits it rather
            // than retyping it.
            string oldDescription = this.listBoxControlFavorites.Items[selectIndex].ToString();
            string newDescription = XtraInputBox.Show("The new description of the location:", "Rename Favorite", oldDescription);

            // A null or empty result is treated as a cancel and leaves the favorite unchanged.
            if (string.IsNullOrEmpty(newDescription))
            {
                return;
            }

            // Descriptions are cut to 40 characters and stripped of commas, so one cannot add a
            // column when lines are split on commas, as the import does.
            newDescription = Stringx.Left(newDescription, 40);
            newDescription = Stringx.RemoveCommas(newDescription);


            Common.FavoritesRename(selectIndex, newDescription);

            ListBoxControlx.Clear(this.listBoxControlFavorites);
            ListBoxControlx.AddRange(this.listBoxControlFavorites, Common.FavoritesDescriptionList);
            // Selection returns to the first item, not the renamed one.
            ListBoxControlx.SelectIndexZero(this.listBoxControlFavorites);
        }


        private void simpleButtonSort_Click(object sender, EventArgs e)
        {
            if (this.listBoxControlFavorites.Items.Count == 0)
            {
                return;
            }

            // The sort happens in Common; the rebuild below then shows the new order.
            Common.FavoritesSort();

            ListBoxControlx.Clear(this.listBoxControlFavorites);
            ListBoxControlx.AddRange(this.listBoxControlFavorites, Common.FavoritesDescriptionList);
            ListBoxControlx.SelectIndexZero(this.listBoxControlFavorites);
        }


        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
            int zoomLevel;
            int tileX;
            int tileY;


            //Get the file to import
            string importFilespec = FileDialogx.GetCsvTextOpenFilespec();
            // Returns quietly when no file is chosen or the chosen path does not exist.
            if (string.IsNullOrEmpty(importFilespec))
            {
                return;
            }

            if (!System.IO.File.Exists(importFilespec))
            {
                return;
            }


            //Process the file's contents, a line at a time
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(importFilespec))
                {
                    while (!sr.EndOfStream)
                    {
                        string[] columns = sr.ReadLine().Split(',');
                        // Only lines with exactly four fields count: "12,2048,1360,Home" adds zoom
                        // 12, tile X 2048, tile Y 1360 and "Home", while "12,2048,1360,Home,
                        // Office" splits into five and is skipped.
                        if (columns.Length == 4)
                        {
                            string zoomLevelString = columns[0];
                            string tileXString = columns[1];
                            string tileYString = columns[2];
                            string description = columns[3];

                            // A line is added only if all three numbers parse; a line with a
                            // non-numeric field is skipped and does not stop the import.
                            if (int.TryParse(zoomLevelString, out zoomLevel) && int.TryParse(tileXString, out tileX) && int.TryParse(tileYString, out tileY))
                            {
                                // Uses the same 40-character limit as Rename; a comma cannot
                                // remain here because the line was already split on commas.
                                description = Stringx.Left(description, 40);

                                Common.FavoritesAdd(zoomLevel, tileX, tileY, description);
                            }
                        }
                    }
                }
            }
            catch
            {
                //If there is a file issue just give way gracefully without failing
            }


            //Finally, refresh the list
            ListBoxControlx.Clear(this.listBoxControlFavorites);
            // Runs even after a read error, so any favorites added before the failure still show.
            ListBoxControlx.AddRange(this.listBoxControlFavorites, Common.FavoritesDescriptionList);
            ListBoxControlx.SelectIndexZero(this.listBoxControlFavorites);
        }


        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        }


        private void listBoxControlFavorites_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows its text in a popup at the mouse position, next to the
            // control it explains.
            System.Windows.Forms.Help.ShowPopup(listBoxControlFavorites, "The list of favorites.", Cursor.Position);
        }


        private void simpleButtonDelete_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonDelete, "Delete the currently selected favorite.", Cursor.Position);
        }


        private void simpleButtonRename_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonRename, "Rename the currently selected favorite.", Cursor.Position);
        }


        private void simpleButtonSort_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonSort, "Sort the favorites alphabetically.", Cursor.Position);
        }
    }
}
