/*
 * Dialog that runs a percent-based optimization on MeshmapList.RefMeshmap and lists the run's
 * statistics in a read-only grid. Construction builds the controls, then sets the percent range
 * and default. Load leaves Optimize disabled when there is no usable meshmap and otherwise binds
 * the grid to a row list. Clicking Optimize locks the controls and runs MeshmapOptimize.Optimize3
 * inside the click handler, feeding progress through UpdateProgress. On success it appends one row
 * per statistic.
 */
#nullable enable
using System;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.MeshmapForms;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.MeshmapForms
{
	/// <summary>
	/// Form to optimize a mesh.
	/// </summary>
	public class xformOptimize : global::DevExpress.XtraEditors.XtraForm
	{
		#region Data

		/// <summary>
		/// A list of items representing the grid result values for the optimization.
		/// </summary>
		internal class MeshmapPropertyItem : IEquatable<MeshmapPropertyItem>
		{
			/// <summary>
			/// Index is the row key: equality and hashing use only it, and Property and Value are
			/// ignored.
			/// </summary>
			public int Index { get; set; }
			public string Property { get; set; }
			public string Value { get; set; }

			public override string ToString()
			{
				// For example, the row built for the result shows as "Result: Succeeded".
				return Property + ": " + Value;
			}

			public override bool Equals(object obj)
			{
				if (obj is null)
				{ 
					return false;
				}

				// The as cast yields null for any other type, so objects that are not rows never
				// compare equal.
				MeshmapPropertyItem cMeshmapPropertyItem = obj as MeshmapPropertyItem;
				if (cMeshmapPropertyItem is null)
				{ 
					return false;
				}

				return Equals(cMeshmapPropertyItem);
			}

			public bool Equals(MeshmapPropertyItem other)
			{
				if (other is null)
				{ 
					return false;
				}

				// Two rows with the same Index are equal even when their Property and Value
				// differ.
				return Index.Equals(other.Index);
			}

			public override int GetHashCode()
			{
				// Returning Index keeps the hash consistent with Equals, which also compares only
				// Index.
				return Index;
			}
		}

		/// <summary>
		/// List to hold meshmap properties
		/// </summary>
		private List<MeshmapPropertyItem> m_listMeshmapPropertyItems;

		#endregion

		#region Code

		/// <summary>
		/// Public constructor.
		/// </summary>
		public xformOptimize()
		{
			// InitializeComponent must run first because InitializeFormContent configures the
			// controls it creates; the designer's spin value of 0 is replaced by 10 there.
			InitializeComponent();

			InitializeFormContent();
		}

		/// <summary>
		/// Completes the initialization of the form.
		/// </summary>
		private void InitializeFormContent()
		{
			// The start-up cursor set during construction is put back to the default in
			// xformOptimize_Shown once the form is visible.
			Cursor.Current = Cursors.AppStarting;

			XtraFormx.SetFixedDialogHelpProperties(this);
			// Close is both the accept and the cancel button, so Enter and Esc both go to it.
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
			SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

			labelControlInfo.Text = "This tool optimizes Meshmap terrain objects into highly optimized meshes.\r\n" + 
			                        "Typical Percent values are 5, 10, 15 and 20 percent for most development.\r\n" + 
			                        "This tool can take many minutes to execute depending on the mesh settings, layout, and size.";

			SpinEditx.MaskNumericDecimal(spinEditPercent);
			// Percent is limited to 1 through 100 and starts at 10.
			SpinEditx.MinimumMaximum(spinEditPercent, 1.0m, 100.0m);
			spinEditPercent.Value = 10;
		}

		/// <summary>
		/// Load
		/// </summary>
		private void xformOptimize_Load(object sender, EventArgs e)
		{
			// A null or empty meshmap returns before the row list and grid are set up. Optimize
			// stays disabled then, so GetOptimizeStatistics, the only user of the list, is never
			// reached with it null.
			if (MeshmapList.RefMeshmap is null) 
			{ 
				simpleButtonOptimize.Enabled = false;
				return;
			}
			else if (Meshmap.IsNullOrEmpty(MeshmapList.RefMeshmap))
			{
				simpleButtonOptimize.Enabled = false;
				return;
			}

			Text = "Optimize - " + MeshmapList.RefMeshmap.Name;

			m_listMeshmapPropertyItems = new List<MeshmapPropertyItem>();

			//Standard grid view list properties
			GridControlx.SetGridViewDefaultProperties(gridViewStatistics);
			// DataSource is assigned before the column helpers run, since the grid generates its
			// columns from the bound item type.
			gridControlStatistics.DataSource = m_listMeshmapPropertyItems;
			GridControlx.SetColumnDefaultProperties(gridViewStatistics);
			// Hides the first generated column of the grid view.
			GridControlx.HideColumn(gridViewStatistics, 0);
			GridControlx.SetGridViewReadOnlyNoCellFocus(gridViewStatistics);
		}

		/// <summary>
		/// Shown
		/// </summary>
		private void xformOptimize_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Close
		/// </summary>
		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			// The dialog reports OK whether or not an optimization was run.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Optimize
		/// </summary>
		private void simpleButtonOptimize_Click(object sender, EventArgs e)
		{
			//Disable buttons to prevent any interaction during optimization
			simpleButtonClose.Enabled = false;
			// Each Refresh repaints at once, because Optimize3 runs inside this handler and the
			// form cannot paint normally until the handler returns.
			simpleButtonClose.Refresh();
			
			simpleButtonOptimize.Enabled = false;
			simpleButtonOptimize.Refresh();
			
			spinEditPercent.Enabled = false; 
			spinEditPercent.Refresh();

			progressBarControlProgress.Position = 0;
			
			Meshmap cMeshmap = MeshmapList.RefMeshmap;
			MeshmapOptimize cOptimize = new();

			// The cast drops the fraction, so a spin value of 12.7 is passed as 12. Statistics are
			// added only when Optimize3 returns true.
			if (cOptimize.Optimize3(cMeshmap, (int)spinEditPercent.Value, UpdateProgress))
			{
				//Get optimization statistics
				GetOptimizeStatistics(cOptimize);
			}
				
			// Controls are re-enabled whether the optimization succeeded or not, so the user can
			// run it again.
			simpleButtonClose.Enabled = true;
			simpleButtonOptimize.Enabled = true;
			spinEditPercent.Enabled = true; 
		}

		/// <summary>
		/// Help popup
		/// </summary>
		private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
		}

		/// <summary>
		/// Help popup
		/// </summary>
		private void simpleButtonOptimize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOptimize, "Optimize the current Meshmap.", Cursor.Position);
		}

		/// <summary>
		/// Help popup
		/// </summary>
		private void spinEditPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditPercent, "Specify an Optimize Percent from 1 to 99.", Cursor.Position);
		}

		/// <summary>
		/// Progress callback
		/// </summary>
		private void UpdateProgress(int iProgress, string zStatus)
		{
			// Update forces a repaint on every callback; otherwise progress would not appear until
			// the optimization handler returns.
			progressBarControlProgress.Position = iProgress;
			progressBarControlProgress.Update();
			labelControlStatus.Text = zStatus;
			labelControlStatus.Update();
		}

		/// <summary>
		/// Get statistics of mesh optimization
		/// </summary>
		private void GetOptimizeStatistics(MeshmapOptimize cOptimize)
		{
			// BeginDataUpdate and EndDataUpdate bracket the additions so the grid refreshes once.
			// The list is not cleared, so each successful run appends another block of rows, with
			// Index counting again from 0.
			gridViewStatistics.BeginDataUpdate();

			// i00 is post-incremented, so rows get Index 0, 1, 2 and so on in the order they are
			// added; z00 is reused for every Value.
			int i00 = 0;
			string z00 = "";

			// Section header rows such as this one carry an empty Value.
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "---- Statistics ----", Value = z00 });

			z00 = string.Format("{0}", cOptimize.Succeeded ? "Succeeded" : "Failed");
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Result", Value = z00 });

			z00 = string.Format("{0} x {1}", cOptimize.Width, cOptimize.Length);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Meshmap Size", Value = z00 });

			z00 = string.Format("{0}%", cOptimize.RequestedPercent);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Requested Percent", Value = z00 });

			z00 = ""; 
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "---- Triangles ----", Value = z00 });

			// N0 formats with the current culture's group separator and no decimals, so 12345
			// shows as "12,345" under a comma-grouping culture.
			z00 = string.Format("{0:N0}", cOptimize.OriginalTriangleCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Original", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.TargetTriangleCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Target", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.FinalTriangleCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Final", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.TrianglesRemoved);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Removed", Value = z00 });

			// For example, 12.5 becomes "12.50%".
			z00 = string.Format("{0:0.00}%", cOptimize.ActualPercent);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Actual Percent", Value = z00 });

			// A bool formats as "True" or "False".
			z00 = string.Format("{0}", cOptimize.TargetReached);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Target Reached", Value = z00 });

			z00 = "";
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "---- Vertices ----", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.InteriorVertexCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Interior", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.BorderVertexCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Border", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.VerticesToRemoveTarget);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Target To Remove", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.VerticesRemoved);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Removed", Value = z00 });

			// ---- Heap / Queue (debug) ----
			z00 = "";
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "---- Heap / Queue (debug) ----", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.HeapPushCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Pushes", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.HeapPopCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Pops", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.HeapPeakSize);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Peak Size", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.StaleVersionSkips);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Stale Version Skips", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.AlreadyRemovedSkips);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Already Removed Skips", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.UnremovableSkips);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Unremovable Skips", Value = z00 });

			// ---- Ring / Refresh (debug) ----
			z00 = "";
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "---- Ring / Refresh (debug) ----", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.VertexRefreshCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Vertex Refreshes", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.DegenerateRingCount);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Degenerate Rings", Value = z00 });

			// ---- Collisions Prevented ----
			z00 = "";
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "---- Collisions Prevented ----", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.Collisions);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Total", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.RingSelfIntersectionRejections);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Ring Self-Intersections", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.FanWindingRejections);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Backward Fan Windings", Value = z00 });

			// ---- Sanity Pass ----
			z00 = "";
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "---- Sanity Pass ----", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.SanityPassesRun);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Passes Run", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.SanityTrianglesFlagged);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Triangles Flagged", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.SanityTrianglesRepaired);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Triangles Repaired", Value = z00 });

			z00 = string.Format("{0:N0}", cOptimize.SanityTrianglesUnrepaired);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Triangles Unrepaired", Value = z00 });

			// ---- Timing ----
			z00 = "";
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "---- Timing (ms) ----", Value = z00 });

			// N1 keeps one decimal, so 1234.56 ms shows as "1,234.6" under a comma-grouping
			// culture.
			z00 = string.Format("{0:N1}", cOptimize.BuildMeshElapsedMilliseconds);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Build Mesh", Value = z00 });

			z00 = string.Format("{0:N1}", cOptimize.DecimationElapsedMilliseconds);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Decimation", Value = z00 });

			z00 = string.Format("{0:N1}", cOptimize.SanityPassElapsedMilliseconds);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Sanity Pass", Value = z00 });

			z00 = string.Format("{0:N1}", cOptimize.WriteBackElapsedMilliseconds);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Write Back", Value = z00 });

			z00 = string.Format("{0:N1}", cOptimize.ElapsedMilliseconds);
			m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = i00++, Property = "Total", Value = z00 });

			// Ends the batch opened at the top of this method, after which the grid shows all the
			// rows added here.
			gridViewStatistics.EndDataUpdate();
		}

		#endregion

		#region Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private global::System.ComponentModel.IContainer? components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components; it is disposed only on an explicit
			// dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			labelControlPercent = new global::DevExpress.XtraEditors.LabelControl();
			spinEditPercent = new global::DevExpress.XtraEditors.SpinEdit();
			labelControlInfo = new global::DevExpress.XtraEditors.LabelControl();
			simpleButtonClose = new global::DevExpress.XtraEditors.SimpleButton();
			simpleButtonOptimize = new global::DevExpress.XtraEditors.SimpleButton();
			gridControlStatistics = new global::DevExpress.XtraGrid.GridControl();
			gridViewStatistics = new global::DevExpress.XtraGrid.Views.Grid.GridView();
			progressBarControlProgress = new global::DevExpress.XtraEditors.ProgressBarControl();
			labelControlStatus = new global::DevExpress.XtraEditors.LabelControl();
			((global::System.ComponentModel.ISupportInitialize)spinEditPercent.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)gridControlStatistics).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)gridViewStatistics).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)progressBarControlProgress.Properties).BeginInit();
			SuspendLayout();
			// 
			// labelControlPercent
			// 
			labelControlPercent.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlPercent.Location = new global::System.Drawing.Point(12, 83);
			labelControlPercent.Margin = new global::System.Windows.Forms.Padding(12, 12, 3, 12);
			labelControlPercent.Name = "labelControlPercent";
			labelControlPercent.Size = new global::System.Drawing.Size(60, 15);
			labelControlPercent.TabIndex = 3;
			labelControlPercent.Text = "Percent:";
			// 
			// spinEditPercent
			// 
			spinEditPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditPercent.Location = new global::System.Drawing.Point(78, 81);
			spinEditPercent.Name = "spinEditPercent";
			spinEditPercent.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] { new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditPercent.Size = new global::System.Drawing.Size(100, 20);
			spinEditPercent.TabIndex = 4;
			spinEditPercent.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(spinEditPercent_HelpRequested);
			// 
			// labelControlInfo
			// 
			labelControlInfo.Appearance.Options.UseTextOptions = true;
			labelControlInfo.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
			labelControlInfo.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
			labelControlInfo.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlInfo.Location = new global::System.Drawing.Point(12, 12);
			labelControlInfo.Margin = new global::System.Windows.Forms.Padding(12);
			labelControlInfo.Name = "labelControlInfo";
			labelControlInfo.Size = new global::System.Drawing.Size(500, 54);
			labelControlInfo.TabIndex = 2;
			labelControlInfo.Text = "Info";
			// 
			// simpleButtonClose
			// 
			simpleButtonClose.Location = new global::System.Drawing.Point(551, 12);
			simpleButtonClose.Name = "simpleButtonClose";
			simpleButtonClose.Size = new global::System.Drawing.Size(75, 23);
			simpleButtonClose.TabIndex = 0;
			simpleButtonClose.Text = "Close";
			simpleButtonClose.Click += new global::System.EventHandler(simpleButtonClose_Click);
			simpleButtonClose.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(simpleButtonClose_HelpRequested);
			// 
			// simpleButtonOptimize
			// 
			simpleButtonOptimize.Location = new global::System.Drawing.Point(551, 79);
			simpleButtonOptimize.Name = "simpleButtonOptimize";
			simpleButtonOptimize.Size = new global::System.Drawing.Size(75, 23);
			simpleButtonOptimize.TabIndex = 1;
			simpleButtonOptimize.Text = "Optimize";
			simpleButtonOptimize.Click += new global::System.EventHandler(simpleButtonOptimize_Click);
			simpleButtonOptimize.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(simpleButtonOptimize_HelpRequested);
			// 
			// gridControlStatistics
			// 
			gridControlStatistics.Location = new global::System.Drawing.Point(12, 113);
			gridControlStatistics.MainView = gridViewStatistics;
			gridControlStatistics.Name = "gridControlStatistics";
			gridControlStatistics.Size = new global::System.Drawing.Size(500, 323);
			gridControlStatistics.TabIndex = 5;
			gridControlStatistics.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewStatistics });
			// 
			// gridViewStatistics
			// 
			gridViewStatistics.GridControl = gridControlStatistics;
			gridViewStatistics.Name = "gridViewStatistics";
			// 
			// progressBarControlProgress
			// 
			progressBarControlProgress.Location = new global::System.Drawing.Point(551, 108);
			progressBarControlProgress.Name = "progressBarControlProgress";
			progressBarControlProgress.Size = new global::System.Drawing.Size(75, 18);
			progressBarControlProgress.TabIndex = 6;
			// 
			// labelControlStatus
			// 
			labelControlStatus.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStatus.Location = new global::System.Drawing.Point(12, 451);
			labelControlStatus.Margin = new global::System.Windows.Forms.Padding(12, 12, 3, 12);
			labelControlStatus.Name = "labelControlStatus";
			labelControlStatus.Size = new global::System.Drawing.Size(500, 15);
			labelControlStatus.TabIndex = 7;
			labelControlStatus.Text = "...";
			// 
			// xformOptimize
			// 
			AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new global::System.Drawing.Size(638, 484);
			Controls.Add(labelControlStatus);
			Controls.Add(progressBarControlProgress);
			Controls.Add(gridControlStatistics);
			Controls.Add(simpleButtonOptimize);
			Controls.Add(simpleButtonClose);
			Controls.Add(labelControlInfo);
			Controls.Add(spinEditPercent);
			Controls.Add(labelControlPercent);
			Name = "xformOptimize";
			Text = "Optimize";
			Load += new global::System.EventHandler(xformOptimize_Load);
			Shown += new global::System.EventHandler(xformOptimize_Shown);
			((global::System.ComponentModel.ISupportInitialize)spinEditPercent.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)gridControlStatistics).EndInit();
			((global::System.ComponentModel.ISupportInitialize)gridViewStatistics).EndInit();
			((global::System.ComponentModel.ISupportInitialize)progressBarControlProgress.Properties).EndInit();
			ResumeLayout(false);
		}

		private global::DevExpress.XtraEditors.LabelControl labelControlPercent;
		private global::DevExpress.XtraEditors.SpinEdit spinEditPercent;
		private global::DevExpress.XtraEditors.LabelControl labelControlInfo;
		private global::DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private global::DevExpress.XtraEditors.SimpleButton simpleButtonOptimize;
		private global::DevExpress.XtraGrid.GridControl gridControlStatistics;
		private global::DevExpress.XtraGrid.Views.Grid.GridView gridViewStatistics;
		/// <summary>
		/// Position is set from the iProgress values that Optimize3 passes to UpdateProgress, and
		/// is reset to 0 before each run.
		/// </summary>
		private global::DevExpress.XtraEditors.ProgressBarControl progressBarControlProgress;
		/// <summary>
		/// Shows the latest status string passed to UpdateProgress.
		/// </summary>
		private global::DevExpress.XtraEditors.LabelControl labelControlStatus;

		#endregion
	}
}
