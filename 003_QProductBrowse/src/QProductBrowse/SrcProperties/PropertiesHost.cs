/*
 * A Windows Forms window whose one control is an ElementHost docked to fill it, so a WPF
 * UserControl passed to the constructor becomes its content; the parameterless constructor leaves
 * the host empty.
 */
using System.Windows.Controls;
using System.Windows;

namespace QProductBrowse.SrcProperties
{
	public class PropertiesHost : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Integration.ElementHost m_propertiesHost;
	
		public PropertiesHost()
		{
			InitializeComponent();
		}

        public PropertiesHost(UserControl uc) : this()
        {
            m_propertiesHost.Child = uc;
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
            m_propertiesHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // m_propertiesHost
            // 
            m_propertiesHost.Dock = System.Windows.Forms.DockStyle.Fill;
            m_propertiesHost.Location = new System.Drawing.Point(0, 0);
            m_propertiesHost.Name = "m_propertiesHost";
            m_propertiesHost.Size = new System.Drawing.Size(527, 556);
            m_propertiesHost.TabIndex = 0;
            m_propertiesHost.Text = "Product Properties";
            m_propertiesHost.Child = null;
            // 
            // PropertiesHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 556);
            this.Controls.Add(m_propertiesHost);
            this.Name = "PropertiesHost";
            this.Text = "PropertiesHost";
            this.ResumeLayout(false);
		}
	}
}
