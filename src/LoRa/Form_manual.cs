/*
 * Shows PDF manuals from a MANUAL folder under the working directory in an embedded Acrobat
 * viewer, one file at a time. The constructor fills the title list from the folder. The list's
 * selected index, the left and right buttons and SharedData.gMyManualPage stay in step as the
 * current file number, and SharedData.MAX_MAN_PAGES holds the file count. Each change of file goes
 * through show_manual, which loads the folder path plus the title into the viewer and writes a
 * one-based "current/total" label. Resizing keeps the viewer filling the window with the button
 * bar centered under it.
 */
namespace LoRa
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;

  public partial class Form_manual : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button BT_RIGHT;
    private System.Windows.Forms.Button BT_LEFT;
    private System.Windows.Forms.TextBox TB_MAN_PAGE;
    private System.Windows.Forms.ComboBox CB_MANUAL_TITLE;
    /// <summary>
    /// Hidden box holding the folder path; the viewer's file path is this text, a backslash and the
    /// selected title.
    /// </summary>
    private System.Windows.Forms.TextBox TB_CUR_DIR;
    private System.Windows.Forms.Panel PN_PAGE_BUTTON;
    private AxAcroPDFLib.AxAcroPDF axAcroPDF1;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public Form_manual()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // The font scaling of InitializeComponent scales the viewer and panel after the handler has
      // placed them, so they are placed again for the size the window ends with.
      Form_manual_SizeChanged(this, EventArgs.Empty);
      get_manual_filenames();

      if (SharedData.MAX_MAN_PAGES > 0)
        TB_MAN_PAGE.Text = (CB_MANUAL_TITLE.SelectedIndex + 1).ToString() + "/" + SharedData.MAX_MAN_PAGES.ToString();
      else
        TB_MAN_PAGE.Text = "0/0";
      // Matches the index 0 that get_manual_filenames selected, so the buttons start from the
      // first file.
      SharedData.gMyManualPage = 0;

      try
      {
        if (SharedData.MAX_MAN_PAGES > 0)
        {
          try
          {
            axAcroPDF1.src = TB_CUR_DIR.Text + @"\" + CB_MANUAL_TITLE.SelectedItem.ToString();

          }
          catch (Exception ex)
          {
            MessageBox.Show("To reader manuals,\nYou have to install acrobat Reader appliacation");
            // The form is not yet shown while the constructor runs, so closing is handed to its
            // Load event, which closes it as soon as it would appear.
            this.Load += (s, e) => Close();
          }

        }
      }
      catch (Exception ex)
      { }
    }
    #region Windows Form Designer generated code

    private void dispose()
    {
      if (components != null)
      {
        components.Dispose();
      }
    }

    private void InitializeComponent()
    {
      object[] obj1;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_manual));
      obj1 = null;
      this.BT_RIGHT = new System.Windows.Forms.Button();
      this.BT_LEFT = new System.Windows.Forms.Button();
      this.TB_MAN_PAGE = new System.Windows.Forms.TextBox();
      this.CB_MANUAL_TITLE = new System.Windows.Forms.ComboBox();
      this.TB_CUR_DIR = new System.Windows.Forms.TextBox();
      this.PN_PAGE_BUTTON = new System.Windows.Forms.Panel();
      this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
      this.PN_PAGE_BUTTON.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).BeginInit();
      this.SuspendLayout();
      // 
      // BT_RIGHT
      // 
      this.BT_RIGHT.Location = new System.Drawing.Point(190, 5);
      this.BT_RIGHT.Name = "BT_RIGHT";
      this.BT_RIGHT.Size = new System.Drawing.Size(36, 27);
      this.BT_RIGHT.TabIndex = 1;
      this.BT_RIGHT.Text = ">";
      this.BT_RIGHT.UseVisualStyleBackColor = true;
      this.BT_RIGHT.Click += new System.EventHandler(this.BT_RIGHT_Click);
      // 
      // BT_LEFT
      // 
      this.BT_LEFT.Location = new System.Drawing.Point(99, 5);
      this.BT_LEFT.Name = "BT_LEFT";
      this.BT_LEFT.Size = new System.Drawing.Size(36, 27);
      this.BT_LEFT.TabIndex = 1;
      this.BT_LEFT.Text = "<";
      this.BT_LEFT.UseVisualStyleBackColor = true;
      this.BT_LEFT.Click += new System.EventHandler(this.BT_LEFT_Click);
      // 
      // TB_MAN_PAGE
      // 
      this.TB_MAN_PAGE.Font = new System.Drawing.Font("Calibri", 9F);
      this.TB_MAN_PAGE.Location = new System.Drawing.Point(141, 8);
      this.TB_MAN_PAGE.Name = "TB_MAN_PAGE";
      this.TB_MAN_PAGE.Size = new System.Drawing.Size(43, 22);
      this.TB_MAN_PAGE.TabIndex = 2;
      this.TB_MAN_PAGE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // CB_MANUAL_TITLE
      // 
      this.CB_MANUAL_TITLE.Font = new System.Drawing.Font("Calibri", 9F);
      this.CB_MANUAL_TITLE.FormattingEnabled = true;
      obj1 = new object[] {
            "RWC5020A User Manual",
            "How to Setup IP for RWC5020A connection",
            "RWC5020A User DUT control manual"};
      this.CB_MANUAL_TITLE.Items.AddRange(obj1);
      this.CB_MANUAL_TITLE.Location = new System.Drawing.Point(256, 8);
      this.CB_MANUAL_TITLE.Name = "CB_MANUAL_TITLE";
      this.CB_MANUAL_TITLE.Size = new System.Drawing.Size(321, 22);
      this.CB_MANUAL_TITLE.TabIndex = 3;
      this.CB_MANUAL_TITLE.Text = "RWC5020A User Manual";
      this.CB_MANUAL_TITLE.SelectedIndexChanged += new System.EventHandler(this.CB_MANUAL_TITLE_SelectedIndexChanged);
      // 
      // TB_CUR_DIR
      // 
      this.TB_CUR_DIR.Location = new System.Drawing.Point(584, 9);
      this.TB_CUR_DIR.Name = "TB_CUR_DIR";
      this.TB_CUR_DIR.Size = new System.Drawing.Size(75, 21);
      this.TB_CUR_DIR.TabIndex = 7;
      this.TB_CUR_DIR.Visible = false;
      // 
      // PN_PAGE_BUTTON
      // 
      this.PN_PAGE_BUTTON.BackColor = System.Drawing.Color.Black;
      this.PN_PAGE_BUTTON.Controls.Add(this.CB_MANUAL_TITLE);
      this.PN_PAGE_BUTTON.Controls.Add(this.TB_CUR_DIR);
      this.PN_PAGE_BUTTON.Controls.Add(this.TB_MAN_PAGE);
      this.PN_PAGE_BUTTON.Controls.Add(this.BT_RIGHT);
      this.PN_PAGE_BUTTON.Controls.Add(this.BT_LEFT);
      this.PN_PAGE_BUTTON.Location = new System.Drawing.Point(0, 803);
      this.PN_PAGE_BUTTON.Name = "PN_PAGE_BUTTON";
      this.PN_PAGE_BUTTON.Size = new System.Drawing.Size(670, 40);
      this.PN_PAGE_BUTTON.TabIndex = 8;
      // 
      // axAcroPDF1
      // 
      this.axAcroPDF1.Enabled = true;
      this.axAcroPDF1.Location = new System.Drawing.Point(0, 0);
      this.axAcroPDF1.Name = "axAcroPDF1";
      this.axAcroPDF1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDF1.OcxState")));
      this.axAcroPDF1.Size = new System.Drawing.Size(672, 802);
      this.axAcroPDF1.TabIndex = 9;
      // 
      // Form_manual
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Black;
      this.ClientSize = new System.Drawing.Size(672, 842);
      this.Controls.Add(this.axAcroPDF1);
      this.Controls.Add(this.PN_PAGE_BUTTON);
      this.MinimumSize = new System.Drawing.Size(688, 768);
      this.Name = "Form_manual";
      this.Text = "RWC5020A Manual";
      this.SizeChanged += new System.EventHandler(this.Form_manual_SizeChanged);
      this.PN_PAGE_BUTTON.ResumeLayout(false);
      this.PN_PAGE_BUTTON.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private void BT_RIGHT_Click(object sender, System.EventArgs e)

    {
      // The upper bound stops at the last file index; with no files the test is 0 < -1, so nothing
      // happens.
      if(SharedData.gMyManualPage < SharedData.MAX_MAN_PAGES - 1)
      {
        SharedData.gMyManualPage += 1;
        show_manual(SharedData.gMyManualPage);
      }

    }

    private void BT_LEFT_Click(object sender, System.EventArgs e)
    {
      if (SharedData.gMyManualPage > 0)
      {
        SharedData.gMyManualPage -= 1;
        show_manual(SharedData.gMyManualPage);
      }
    }
    private void show_manual(int index)
    {
      // Setting a new index raises SelectedIndexChanged, which calls show_manual again with the
      // same index; that nested call finds the index unchanged, so no further event follows.
      CB_MANUAL_TITLE.SelectedIndex = index;
      TB_MAN_PAGE.Text = SharedData.gMyManualPage.ToString() + "/" + SharedData.MAX_MAN_PAGES.ToString();

      if (index >= 0 && index < CB_MANUAL_TITLE.Items.Count)
      {
        try
        {
          axAcroPDF1.src = TB_CUR_DIR.Text + @"\" + CB_MANUAL_TITLE.SelectedItem.ToString();

        }
        catch (Exception ex)
        {
          MessageBox.Show("To reader manuals,\nYou have to install acrobat Reader appliacation");
          Close();
        }
      }

      // Overwrites the label written above with a one-based count, e.g. index 1 of three files
      // shows "2/3".
      TB_MAN_PAGE.Text = (CB_MANUAL_TITLE.SelectedIndex + 1).ToString() + "/" + SharedData.MAX_MAN_PAGES.ToString();
    }

    private void CB_MANUAL_TITLE_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      SharedData.gMyManualPage = CB_MANUAL_TITLE.SelectedIndex;
      show_manual(SharedData.gMyManualPage);
    }

    private void Form_manual_SizeChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Example: a 700 by 900 window gives a 680 by 815 viewer and puts the 670-wide panel at
        // (15, 823), centered and 8 pixels below the viewer.
        axAcroPDF1.Size = new System.Drawing.Size(Size.Width -20, Size.Height-85);
        System.Drawing.Point myPoint = new System.Drawing.Point((Size.Width - PN_PAGE_BUTTON.Size.Width) / 2, axAcroPDF1.Size.Height + 8);
        PN_PAGE_BUTTON.Location = myPoint;

      }
      catch (Exception ex)
      {
        MessageBox.Show("To reader manuals,\nYou have to install acrobat Reader appliacation");
      }

    }
    /// <summary>
    /// Returns the text after the last dot in the part after the last backslash, e.g.
    /// "MANUAL\a.b.pdf" gives "pdf"; a name with no dot comes back whole.
    /// </summary>
    private string find_ext(string @string)
    {
      string[] a;
      char[] b;
      string extName;
      string file, currentPath, presentPath = null;
      char[] tmpcolor;
      string[] tmpmemstring;

      presentPath = "\\";
      tmpcolor = presentPath.ToCharArray();
      tmpmemstring = @string.Split(tmpcolor);
      file = tmpmemstring[tmpmemstring.Length - 1];

      currentPath = ".";
      b = currentPath.ToCharArray();
      a = file.Split(b);
      extName = a[a.Length - 1];
      return extName;
    }

    private string find_name(string @string)
    {
      string[] a;
      char[] d;
      string name;
      string file, currentPath, presentPath = null;
      char[] tmpcolor;
      string[] tmpmemstring;

      presentPath = "\\";
      tmpcolor = presentPath.ToCharArray();
      tmpmemstring = @string.Split(tmpcolor);
      file = tmpmemstring[tmpmemstring.Length - 1];

      currentPath = ".";
      d = currentPath.ToCharArray();
      a = file.Split(d);
      // Only an all-lower or all-upper extension passes, so "guide.Pdf" gives an empty string and
      // is left out of the list.
      if(a[a.Length - 1] == "pdf" || a[a.Length-1] == "PDF")
        name = file;
      else
        name ="";
      return name;
    }

    // Lists the PDF files of the MANUAL folder of the working directory, the first one selected;
    // with no folder or no PDF the list stays empty and MAX_MAN_PAGES is 0.
    private void get_manual_filenames()
    {
      string[] files = new string[0];
      string name;

      TB_CUR_DIR.Text = ".\\MANUAL";
      CB_MANUAL_TITLE.Items.Clear();
      try
      {
        // A missing or unreadable folder throws here; the catch leaves files empty.
        files = System.IO.Directory.GetFiles(TB_CUR_DIR.Text);
      }
      catch (Exception ex)
      { }
      // Sorting fixes the list order, so the file numbers the buttons step through follow the file
      // names.
      Array.Sort(files);
      foreach (string file in files)
      {
        name = find_name(System.IO.Path.GetFileName(file));
        if (name.Length > 0)
          CB_MANUAL_TITLE.Items.Add(name);
      }
      SharedData.MAX_MAN_PAGES = CB_MANUAL_TITLE.Items.Count;
      if (SharedData.MAX_MAN_PAGES > 0)
        CB_MANUAL_TITLE.SelectedIndex = 0;
    }

    protected override void Dispose(bool disposing)
    {
      // The base Dispose sits in finally so it still runs if disposing the components throws.
      if (disposing)
      {
        try { dispose(); }
        finally { base.Dispose(disposing); }
      }
      else base.Dispose(disposing);
    }

  }
}
