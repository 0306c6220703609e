using System.Diagnostics;
using System.Windows.Forms;

namespace SwMakroNest
{
	public partial class MakroBox01
	{
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private FlowLayoutPanel flpMelroVan;
		private MenuStrip MenuStripMakroKette;
		private ToolTip ToolTip1;
		private ContextMenuStrip ContextMenuMakroKette;

		// NOTE: The following procedure is required by the Windows Form Designer
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MenuStripMakroKette = new System.Windows.Forms.MenuStrip();
			this.flpMelroVan = new System.Windows.Forms.FlowLayoutPanel();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ContextMenuMakroKette = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SuspendLayout();
			//
			// MenuStripMakroKette
			//
			this.MenuStripMakroKette.Location = new System.Drawing.Point(0, 0);
			this.MenuStripMakroKette.Name = "MenuStripMakroKette";
			this.MenuStripMakroKette.Size = new System.Drawing.Size(1880, 24);
			this.MenuStripMakroKette.TabIndex = 0;
			this.MenuStripMakroKette.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuStripMakroKette_ItemClicked);
			//
			// flpMelroVan
			//
			this.flpMelroVan.AutoScroll = true;
			this.flpMelroVan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpMelroVan.Location = new System.Drawing.Point(0, 24);
			this.flpMelroVan.Name = "flpMelroVan";
			this.flpMelroVan.Size = new System.Drawing.Size(1880, 976);
			this.flpMelroVan.TabIndex = 1;
			//
			// ContextMenuMakroKette
			//
			this.ContextMenuMakroKette.Name = "ContextMenuMakroKette";
			this.ContextMenuMakroKette.Size = new System.Drawing.Size(61, 4);
			//
			// MakroBox01
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1880, 1000);
			this.Controls.Add(this.flpMelroVan);
			this.Controls.Add(this.MenuStripMakroKette);
			this.MainMenuStrip = this.MenuStripMakroKette;
			this.Name = "MakroBox01";
			this.Text = "MakroBox01";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
