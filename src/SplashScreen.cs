namespace QuaviVel
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using VsdPosViewport;
	using System.Threading;
	using System.Runtime.Serialization.Formatters.Soap;
	using Localization;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTabControl;
	using Microsoft.Win32;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;

	/// <summary>
	/// Description of SplashScreen.
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
		//CONSTRUCTOR******************************************************
		//METHODS*********************************************************
		public SplashScreen()
		{
			try
			{
				InitializeComponent();
				// Mode 0 closes the window when the timer fires; mode 1 closes it only on a click.
				mode = 0;
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public void FadeIn()
		{
			Show();
			// Show comes first so the fade can be seen. The bound is 1.01 because adding .01 in
			// float drifts, and stopping at 1 could skip the last step and leave the form short of
			// opaque.
			for (float i = 0; i < 1.01f; i = i + .01f)
			{
				Opacity = i;
			}
		}

		public void FadeOut()
		{
			for (float i = 1; i >= 0; i = i - .01f)
			{
				Opacity = i;
			}
		}


		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SplashScreen));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.warning_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.title_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Image = ((System.Drawing.Image)(VSDComponents.MyResourceManager.GetResourceObject(resources, "pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(400, 400);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 3000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// warning_ultraLabel
			// 
			appearance2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.warning_ultraLabel.Appearance = appearance2;
			this.warning_ultraLabel.BackColor = System.Drawing.Color.Transparent;
			this.warning_ultraLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.warning_ultraLabel.Location = new System.Drawing.Point(40, 320);
			this.warning_ultraLabel.Name = "warning_ultraLabel";
			this.warning_ultraLabel.Size = new System.Drawing.Size(320, 64);
			this.warning_ultraLabel.TabIndex = 1;
			this.warning_ultraLabel.Text = "Warning: this computer program is protected by copyright law and international tr" +
				"eaties. Unauthorized reproduction or distribution of this program, or any portio" +
				"n of it, may result in severe civil and criminal penalties, and will be prosecut" +
				"ed to the maximum extent possible under the law.";
			this.warning_ultraLabel.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// title_ultraLabel
			// 
			appearance1.ForeColor = System.Drawing.Color.Silver;
			this.title_ultraLabel.Appearance = appearance1;
			this.title_ultraLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.title_ultraLabel.Location = new System.Drawing.Point(120, 50);
			this.title_ultraLabel.Name = "title_ultraLabel";
			this.title_ultraLabel.Size = new System.Drawing.Size(184, 24);
			this.title_ultraLabel.TabIndex = 2;
			this.title_ultraLabel.Text = "3D POSITION EDITOR";
			this.title_ultraLabel.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// SplashScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(400, 400);
			this.ControlBox = false;
			this.Controls.Add(this.title_ultraLabel);
			this.Controls.Add(this.warning_ultraLabel);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(VSDComponents.MyResourceManager.GetResourceObject(resources, "$this.Icon")));
			this.Name = "SplashScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashScreen";
			this.Load += new System.EventHandler(this.SplashScreen_Load);
			this.ResumeLayout(false);

		}

		private void SplashScreen_Load(object sender, System.EventArgs e)
	{
		FadeIn();
		// The interval is 3000 ms, so in mode 0 the splash closes about 3 s after the fade-in.
		timer1.Enabled = true;
	}

	private void timer1_Tick(object sender, System.EventArgs e)
	{
		if (mode == 0)
		{
			FadeOut();
			timer1.Enabled = false;
			Close();
		}
	}

	public void RunSplash()
	{
	}

	public void RunAbout()
	{
		FadeIn();
		timer1.Enabled = true;
	}

	private void pictureBox1_Click(object sender, System.EventArgs e)
	{
		// Also wired to both labels' Click, so a click anywhere closes the window in mode 1. In
		// mode 0 clicks do nothing.
		if (mode == 1)
		{
			FadeOut();
			timer1.Enabled = false;
			Close();
		}
	}
	
	//DATA MEMBERS****************************************************
	public int mode;

		private PictureBox pictureBox1;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel warning_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel title_ultraLabel;
		private System.Windows.Forms.Timer timer1;
}
} //end of root namespace
