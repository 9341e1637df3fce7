/*
 * A fixed-size modal dialog, shown by the LISP function MdiTabAlert, displays a French message
 * with two clickable links. Clicking a link passes its stored target to Process.Start, OK closes
 * the dialog, and the function returns nil to LISP.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using acap = Autodesk.AutoCAD.ApplicationServices;

namespace GarbeRel
{
	public class MdiTabAlert : Form
	{
		private IContainer components;
		private LinkLabel linkLabel;
		private Button btnOk;


		public MdiTabAlert()
		{
			this.InitializeComponent();
			linkLabel.Text = "La commande MdiTab n'est pas compatible avec AutoCAD 2013.\r\n\r\nVous pouvez télécharger l'applicatif Drawing Tabs sur Exchange Apps.";
			// The link start and length are character offsets into the label text set above, so
			// changing that text requires moving them.
			linkLabel.Links.Add(99, 12, "http://apps.exchange.autodesk.com/ACD/Detail/Index?id=adn.exchange.autodesk.com%3aDrawing-Tabs%3aen");
			linkLabel.Links.Add(116, 13, "http://apps.exchange.autodesk.com/ACD/2013/en/Home/Index");
		}

		private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// LinkData holds the target string given when the link was added.
			Process.Start((String)e.Link.LinkData);
		}

		[LispFunction("MdiTabAlert")]
		public TypedValue Alert(ResultBuffer resbuf)
		{
			// This same instance is shown, and the call waits until the dialog closes.
			acap.Application.ShowModalDialog(this);
			return new TypedValue((int)LispDataType.Nil);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.linkLabel = new LinkLabel();
			this.btnOk = new Button();
			this.SuspendLayout();

			// linkLabel
			this.linkLabel.AutoSize = true;
			this.linkLabel.Location = new Point(13, 13);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new Size(341, 39);
			this.linkLabel.TabIndex = 0;
			this.linkLabel.TabStop = true;
			this.linkLabel.Text = "La commande MdiTab n'est pas compatible avec AutoCAD 2013.\r\n\r\nVous pouvez télécharger l'applicatif Drawing Tabs sur Exchange Apps.";
			this.linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);

			// btnOk
			this.btnOk.Anchor = AnchorStyles.Bottom;
			this.btnOk.Location = new Point(148, 77);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);

			// MdiTabAlert
			this.AcceptButton = btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(371, 112);
			this.Controls.Add(btnOk);
			this.Controls.Add(linkLabel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MdiTabAlert";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Message LanlaVan";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
