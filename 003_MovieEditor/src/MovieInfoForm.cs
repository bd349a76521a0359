/*
 * Help window that shows fixed text, loaded from the form's resources, in a rich text box that
 * fills the whole window.
 */
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Drawing;

namespace MovieEditor
{
  public class MovieInfoForm : Form
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.RichTextBox richTextBox1;

    public MovieInfoForm()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MovieInfoForm));
      this.richTextBox1 = new System.Windows.Forms.RichTextBox();
      this.SuspendLayout();
      // 
      // richTextBox1
      // 
      this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.richTextBox1.Location = new System.Drawing.Point(0, 0);
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.Size = new System.Drawing.Size(397, 147);
      this.richTextBox1.TabIndex = 4;
      this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
      // 
      // MovieInfoForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(397, 147);
      this.Controls.Add(this.richTextBox1);
      this.Name = "MovieInfoForm";
      this.Text = "帮助";
      this.ResumeLayout(false);
    }
  }
}
