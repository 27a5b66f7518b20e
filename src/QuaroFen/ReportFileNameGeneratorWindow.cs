/*
 * Lets the user build a report file name pattern by dragging buttons from two palettes
 * (flpDelimiters for name parts, flpInput for dividers) into the flpOutput strip. Each drop there
 * creates a new panel holding a copy of the source button. Non-divider copies also get a length
 * combo box, and four parts also get a text box. FileNameFormat walks the output panels in child
 * order and joins the piece GetFileName returns for each. LayoutState writes the same panels to a
 * string and rebuilds them from one, and m_iElementCount keeps the generated control names
 * distinct.
 */
#region usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

#endregion

namespace QuaroFen
{
  public class ReportFileNameGeneratorWindow : Form
  {

    /// <summary>
    /// Used wherever no length limit applies; 32767 matches the default TextBox.MaxLength.
    /// </summary>
    internal const Int32 NoMaxLength = 32767;
    /// <summary>
    /// Names of the divider buttons in flpInput; their output copies get no combo box or text box.
    /// </summary>
    private readonly string[] strDELIMITER_PARTS = { "btnInputCustom", "btnDash", "btnUnderline" };
    /// <summary>
    /// Names of the four parts whose output copies get a text box, a fixed 160 width and a "_text"
    /// suffix. The code picks indexes 3, 2 and 0 from this array, so its order matters.
    /// </summary>
    private readonly string[] strFIXED_PARTS_CPS = { "btnTime", "btnDrawing_Name", "btnReport_Name", "btnReport_Title" };
    /// <summary>
    /// Raised twice per output element and never reset, so each button and panel name is new; the
    /// first element gets button suffix 1 and panel "p2".
    /// </summary>
    private Int32 m_iElementCount;

    internal const string NullText = "null";
    /// <summary>
    /// Items of every length combo box. Index 0, "Max", has no digits and so means NoMaxLength;
    /// LayoutState stores the index, so index 11 stands for 15.
    /// </summary>
    internal static readonly String[] IndexOptions =
        {
          "Max",
          "1",
          "2",
          "3",
          "4",
          "5",
          "6",
          "7",
          "8",
          "9",
          "10",
          "15",
          "20",
          "50"
        };
    private const string strNAME_BUTTON = "btn";
    private const string strNAME_COMBOBOX = "cb";
    private const string strNAME_PANEL = "p";
    private const string strNAME_TEXTBOX = "tb";
    private const string strNAME_VALUE = "Value";
    private const Int32 iBUTTON_DEFAULT_WIDTH = 160;
    private const Int32 iBUTTON_WIDTH_ADJUST = 45;

    #region fields

    private IContainer components;
    private GroupBox grpOutput;
    private Button btnOK;
    private Button btnCancel;
    private Button btnProject_Number;
    private Button btnProject_Name;
    private Button btnName;
    private Button btnDate;
    private FlowLayoutPanel flpOutput;
    private Button btnYear;
    private Button btnMonth;
    private Button btnDay;
    private Button btnPhase;
    private Button btnRelease_Date;
    private Button btnAssembly_Reference_Number;
    private Button btnAssembly_Mark;
    private Button btnCustom;
    private Button btnProject_Author;
    private Button btnTime;
    private Button btnDrawing_Name;
    private Button btnReport_Name;
    private Button btnReport_Title;
    private FlowLayoutPanel flpInput;
    private Button btnInputCustom;
    private Button btnDash;
    private Button btnUnderline;
    private GroupBox grpInput;
    private GroupBox grpDelimiters;
    private FlowLayoutPanel flpDelimiters;
    private Panel pnlName;
    private Panel pnlDate;
    private Panel pnlYear;
    private Panel pnlMonth;
    private Panel pnlDay;
    private Panel pnlPhase;
    private Panel pnlReleaseDate;
    private Panel pnlAssemblyReferenceNumber;
    private Panel pnlAssemblyMark;
    private Panel pnlCustom;
    private Panel pnlProjectNumber;
    private Panel pnlProjectName;
    private Panel pnlProjectAuthor;
    private Panel pnlTime;
    private Panel pnlDrawingName;
    private Panel pnlReportName;
    private Panel pnlReportTitle;
    private Button btnInputCustom2;
    private Panel pnlInputCustom2;
    private Panel pnlInputCustom;
    private Panel pnlInputDash;
    private Button btnUnderline2;
    private Panel pnlUnderline2;
    private Panel pnlInputUnderline;

    #endregion

    #region constructors

    public ReportFileNameGeneratorWindow(ReportGenerator parent)
    {
      // Owner and TopMost keep the window above the report generator while it is open.
      Owner = parent;
      TopMost = true;
      Icon = parent.Icon;
      InitializeComponent();
      // Runs after InitializeComponent so the controls already exist when the parent's Translator
      // localizes them.
      parent.Translator.Localize(this);
    }

    #endregion

    #region properties

    /// <summary>
    /// Each panel adds one piece in flpOutput order. A combo showing "Max" yields no digits, so the
    /// limit is 32767, while "5" limits it to 5.
    /// </summary>
    internal String FileNameFormat
    {
      get {
        StringBuilder sbFileName = new StringBuilder();

        sbFileName.Clear();

        foreach (Panel pPanel in flpOutput.Controls)
        {
          Button bButton = (Button)GetControl(typeof(Button), pPanel.Controls);
          TextBox tbTextBox = (TextBox)GetControl(typeof(TextBox), pPanel.Controls);
          ComboBox cbComboBox = (ComboBox)GetControl(typeof(ComboBox), pPanel.Controls);
          String strMaxLength = String.Empty;

          if (cbComboBox != null)
          {
            // Every combo box gets index 0 selected when created, so SelectedItem is set here.
            strMaxLength = ExtractFirstMatch(cbComboBox.SelectedItem.ToString());
          }

          Int32 iMaxLength = String.IsNullOrEmpty(strMaxLength) ? NoMaxLength : Int32.Parse(strMaxLength);
          String strCustomFileName = tbTextBox == null ? String.Empty : tbTextBox.Text;

          sbFileName.Append(GetFileName(bButton, strCustomFileName, iMaxLength));
        }

        return sbFileName.ToString();
      }
    }

    /// <summary>
    /// Serialises each output element as "Tag,Text,ComboIndex", separated by ';', with the trailing
    /// ';' removed. A missing text box or combo box is written as NullText. In the text, '%', ','
    /// and ';' are written as "%25", "%2C" and "%3B", so they do not split it. Example:
    /// "btnTime,abc,0;btnDash,null,null".
    /// </summary>
    internal String LayoutState
    {
      get
      {
        StringBuilder sbInput = new StringBuilder();

        sbInput.Clear();

        foreach (Panel pOutputElement in flpOutput.Controls)
        {
          Button bButton = (Button)GetControl(typeof(Button), pOutputElement.Controls);
          TextBox tbTextBox = (TextBox)GetControl(typeof(TextBox), pOutputElement.Controls);
          ComboBox cbComboBox = (ComboBox)GetControl(typeof(ComboBox), pOutputElement.Controls);

          sbInput.AppendFormat("{0},{1},{2};", bButton.Tag, tbTextBox == null ? NullText : tbTextBox.Text.Replace("%", "%25").Replace(",", "%2C").Replace(";", "%3B"), cbComboBox == null ? NullText : cbComboBox.SelectedIndex.ToString());
        }

        return sbInput.ToString().TrimEnd(';');
      }
      set {
        if (!String.IsNullOrEmpty(value))
        {
          // Report Title, Report Name and Time; with this list, only Drawing Name elements have
          // their text length limited.
          List<String> FIXED_PARTS_INPUT = new List<String> { strFIXED_PARTS_CPS[3], strFIXED_PARTS_CPS[2], strFIXED_PARTS_CPS[0] };

          foreach (String strElement in value.Split(';').ToList<String>())
          {
            List<String> aElement = strElement.Split(',').ToList<String>();
            Control.ControlCollection pParent = null;

            // Divider tags are looked up in flpInput, and every other tag in flpDelimiters. A tag
            // found in neither palette creates no panel and is skipped.
            if (strDELIMITER_PARTS.Contains(aElement[0]))
            {
              pParent = flpInput.Controls;
            }
            else
            {
              pParent = flpDelimiters.Controls;
            }

            Panel pTempPanel = null;
            Button bSource = null;

            // The search covers all children because each palette button sits inside its own panel
            // within the flow panel.
            if (pParent.Find(aElement[0], true).Length > 0)
            {
              bSource = (Button)pParent.Find(aElement[0], true)[0];
              pTempPanel = CreateOutputElement(bSource);
              // From here on bSource is the new copy inside pTempPanel, not the palette button.
              bSource = (Button)GetControl(typeof(Button), pTempPanel.Controls);
            }

            if (pTempPanel == null)
            {
              continue;
            }

            TextBox tbCustomFileName = null;

            if (!aElement[1].Equals(NullText))
            {
              tbCustomFileName = (TextBox)GetControl(typeof(TextBox), pTempPanel.Controls);
              // Decoding "%25" last undoes the escaping in reverse, so a saved "%253B" comes back
              // as the literal "%3B" and not as ";".
              tbCustomFileName.Text = aElement[1].Replace("%3B", ";").Replace("%2C", ",").Replace("%25", "%");

              // The saved field is a combo index, so it is mapped through IndexOptions:
              // "btnDrawing_Name,abc,3" gives IndexOptions[3] = "3" and MaxLength 3, while "null"
              // or index 0 ("Max") gives NoMaxLength.
              String strMaxLength = ExtractFirstMatch(aElement[2]);
              if (String.IsNullOrEmpty(strMaxLength))
              {
                tbCustomFileName.MaxLength = NoMaxLength;
              }
              else if (String.IsNullOrEmpty(ExtractFirstMatch(IndexOptions[Int32.Parse(strMaxLength)])) || FIXED_PARTS_INPUT.Any(x => aElement[0].StartsWith(x)))
              {
                tbCustomFileName.MaxLength = NoMaxLength;
              }
              else
              {
                tbCustomFileName.MaxLength = Int32.Parse(ExtractFirstMatch(IndexOptions[Int32.Parse(strMaxLength)]));
              }

              pTempPanel.Controls.Add(tbCustomFileName);
            }

            ComboBox cbDelimiterSelector = null;
            if (!aElement[2].Equals(NullText))
            {
              var strIndex = ExtractFirstMatch(aElement[2]);
              var iSelectedIndex = NoMaxLength;
              if (!String.IsNullOrEmpty(strIndex))
              {
                iSelectedIndex = Int32.Parse(strIndex);
              }
              cbDelimiterSelector = (ComboBox)GetControl(typeof(ComboBox), pTempPanel.Controls);
              // Restores the saved index itself, not a length.
              cbDelimiterSelector.SelectedIndex = iSelectedIndex;

              pTempPanel.Controls.Add(cbDelimiterSelector);

              if (tbCustomFileName != null && !FIXED_PARTS_INPUT.Any(x => aElement[0].StartsWith(x)))
              {
                cbDelimiterSelector.SelectedIndexChanged += cbInputLength_SelectedIndexChanged;
              }
            }

            if (pTempPanel != null)
            {
              flpOutput.Controls.Add(pTempPanel);
            }
          }
        }
      }
    }

    #endregion

    #region protected

    /// <summary>
    /// Clean up any resource being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region private

    /// <summary>
    /// Returns the first run of digits, or an empty string if there is none: "15" gives "15" and
    /// "Max" gives "".
    /// </summary>
    internal static string ExtractFirstMatch(string input)
    {
      return Regex.Match(input, "\\d+").Value;
    }

    #region methods

    /// <summary>
    /// Invoke runs Close on the thread that owns the window's handle, so callers on other threads
    /// can use this.
    /// </summary>
    internal void CloseFromUiThread()
    {
      Invoke((MethodInvoker)Close);
    }

    #region button events

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Setting DialogResult ends a modally shown form, here with No.
      DialogResult = DialogResult.No;
    }

    private void btnOutput_MouseDown(object sender, MouseEventArgs e)
    {
      // Only the left button starts a drag. The payload is the button's parent panel, which
      // flp_DragDrop reads back as a Panel.
      if (e.Button == MouseButtons.Left)
      {
        (sender as Button).DoDragDrop((sender as Button).Parent, DragDropEffects.Move);
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

    #endregion button events

    /// <summary>
    /// MeasureString gives a float width; it is cut to an integer before padding and adjust are
    /// added. The Graphics is disposed after each call.
    /// </summary>
    private Int32 CalculateButtonWidth(string text, Font font, Int32 padding, Int32 adjust)
    {
      using (Graphics gMeasure = CreateGraphics())
      {
        return (Int32)gMeasure.MeasureString(text, font).Width + padding + adjust;
      }
    }

    private void cbInputLength_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The combo box and its text box share the element panel created in CreateOutputElement.
      var pPanel = (Panel)((ComboBox)sender).Parent;
      var tbCustomText = (TextBox)GetControl(typeof(TextBox), pPanel.Controls);
      var strMaxLength = ExtractFirstMatch(((ComboBox)sender).SelectedItem.ToString());
      // Switching the combo to "Max" lifts the limit to 32767; switching to "10" caps further
      // typing at 10 characters.
      tbCustomText.MaxLength = String.IsNullOrEmpty(strMaxLength) ? NoMaxLength : Int32.Parse(strMaxLength);
    }

    private void CreateInputTextBox(Button bButton)
    {
      // The combo name is computed the same way below, so a second call for a button whose panel
      // already has its combo adds nothing.
      if (bButton.Parent.Controls.ContainsKey(String.Format("{0}{1}", bButton.Name.Replace(strNAME_VALUE, strNAME_BUTTON), strNAME_COMBOBOX)))
      {
        return;
      }

      ComboBox cbInputLength = new ComboBox();
      TextBox tbCustomText = null;

      // Only the four names in strFIXED_PARTS_CPS get a text box; every other part gets just the
      // combo box.
      if (strFIXED_PARTS_CPS.Contains(bButton.Tag.ToString()))
      {
        tbCustomText = new TextBox();
        tbCustomText.Name = String.Format("{0}{1}", bButton.Name, strNAME_TEXTBOX);
        // With the 160-pixel fixed width, the text box is 110 wide at x 1 and the combo is 45 wide
        // at x 114, both 28 pixels down below a 23-high button.
        tbCustomText.Size = new Size((bButton.Size.Width - iBUTTON_WIDTH_ADJUST - 5), 20);
        tbCustomText.Location = new Point(bButton.Location.X + 1, bButton.Location.Y + bButton.Size.Height + 5);
        bButton.Parent.Controls.Add(tbCustomText);
      }

      cbInputLength.Name = String.Format("{0}{1}", bButton.Name.Replace(strNAME_VALUE, strNAME_BUTTON), strNAME_COMBOBOX);
      cbInputLength.DropDownStyle = ComboBoxStyle.DropDownList;
      cbInputLength.Items.AddRange(IndexOptions);
      cbInputLength.SelectedIndex = 0;
      cbInputLength.Size = new Size(iBUTTON_WIDTH_ADJUST, 20);
      cbInputLength.Location = new Point((bButton.Size.Width - iBUTTON_WIDTH_ADJUST - 1), bButton.Location.Y + bButton.Size.Height + 5);
      bButton.Parent.Controls.Add(cbInputLength);

      List<String> FIXED_PARTS = new List<String> { strFIXED_PARTS_CPS[3], strFIXED_PARTS_CPS[2], strFIXED_PARTS_CPS[0] };
      // Only the four fixed parts have a text box, and this excludes three of them, so only
      // Drawing Name copies follow combo changes.
      if (tbCustomText != null && !FIXED_PARTS.Any(x => bButton.Name.StartsWith(x)))
      {
        cbInputLength.SelectedIndexChanged += cbInputLength_SelectedIndexChanged;
      }
    }

    private void flp_DragDrop(object sender, DragEventArgs e)
    {
      // Every draggable button sits in a panel whose first child is that button.
      var pSource = (Panel)e.Data.GetData(typeof(Panel));
      var bSourceButton = (Button)pSource.Controls[0];

      if (sender.GetType() == typeof(FlowLayoutPanel))
      {
        FlowLayoutPanel flpDestination = (FlowLayoutPanel)sender;
        FlowLayoutPanel flpSource = (FlowLayoutPanel)pSource.Parent;

        // The dragged panel's right edge is passed on as currentX and compared with the drop X.
        int rightEdge = pSource.Location.X + pSource.Size.Width;

        if (flpSource != flpDestination)
        {
          // Dropping a palette button on the output adds a new copy; the palette panel itself
          // stays in place.
          if ((flpSource == flpDelimiters || flpSource == flpInput) && flpDestination == flpOutput)
          {
            // Build panel or divider => output
            Panel pPanel = CreateOutputElement(bSourceButton);
            flpDestination.Controls.Add(pPanel);

            Point clientPoint = flpDestination.PointToClient(new Point(e.X, e.Y));
            Control nextControl = flpDestination.GetChildAtPoint(clientPoint);
            // When the drop lands on empty space the child is null, so this returns -1 instead of
            // throwing.
            Int32 nextIndex = flpDestination.Controls.GetChildIndex(nextControl, false);

            nextIndex = GetDropItemIndex(DropScope.Input, nextControl, nextIndex, rightEdge, clientPoint.X);

            // An index of -1 moves the panel to the end of the collection.
            flpDestination.Controls.SetChildIndex(pPanel, nextIndex);
            flpDestination.Invalidate();
            flpSource.Invalidate();
          }
          else if (flpSource == flpOutput && (flpDestination == flpInput || flpDestination == flpDelimiters))
          {
            // Dragging an output element back onto either palette removes it from the pattern.
            pSource.Dispose();
          }
        }
        else if (flpSource == flpOutput && flpDestination == flpOutput)
        {
          // A drop inside the output strip only moves the existing panel to a new child index.
          Point clientPoint = flpDestination.PointToClient(new Point(e.X, e.Y));
          Control nextControl = flpDestination.GetChildAtPoint(clientPoint);
          Int32 nextIndex = flpDestination.Controls.GetChildIndex(nextControl, false);

          nextIndex = GetDropItemIndex(DropScope.Output, nextControl, nextIndex, rightEdge, clientPoint.X);

          flpDestination.Controls.SetChildIndex(pSource, nextIndex);
          flpDestination.Invalidate();
        }
      }
      else if (pSource.Parent == flpOutput)
      {
        // Dropping an output element anywhere else on the form also removes it.
        pSource.Dispose();
      }
    }

    private void flp_DragEnter(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Move;
    }

    private int GetDropItemIndex(DropScope direction, Control nextCtl, int nextIdx, int currentX, int nextX)
    {
      switch (direction)
      {
        case DropScope.Input:

          if (nextCtl != null)
          {
            Int32 nextHalfX = nextCtl.Location.X + (nextCtl.Size.Width / 2);

            // New elements go after the control under the cursor when the drop X passes its
            // middle: at X 100 and width 60 the middle is 130, so a drop at 140 gives nextIdx + 1.
            return nextX > nextHalfX ? nextIdx + 1 : nextIdx;
          }
          break;

        case DropScope.Output:

          if (nextCtl != null)
          {
            Int32 nextHalfX = nextCtl.Location.X + nextCtl.Size.Width / 2;

            // Target at index 3 with its middle at 130; a drop at 120 by a panel whose right edge
            // is 50 gives 2. The panel comes from before the target, so index 2 lands it just
            // ahead of the target once it leaves its own slot.
            return nextX > nextHalfX ? (currentX > nextX ? nextIdx + 1 : nextIdx) : (currentX > nextX ? nextIdx : nextIdx - 1);
          }
          break;

      }

      return nextIdx;
    }

    private Panel CreateOutputElement(Button bSource)
    {
      m_iElementCount += 1;
      Button bOutputElement = new Button();
      bOutputElement.Name = String.Format("{0}{1}", bSource.Name, m_iElementCount);
      // The tag keeps the palette button's name, which FileNameFormat, LayoutState and GetFileName
      // use to tell element kinds apart.
      bOutputElement.Tag = bSource.Name;
      bOutputElement.Text = bSource.Text;

      if (strFIXED_PARTS_CPS.Contains(bOutputElement.Tag.ToString()))
      {
        bOutputElement.Size = new Size(iBUTTON_DEFAULT_WIDTH, bSource.Size.Height);
      }
      else
      {
        Int32 iWidth = CalculateButtonWidth(bOutputElement.Text, bOutputElement.Font, bOutputElement.Padding.Top, 10);
        // A measured width below 45 is raised to 47, so a short divider text still gives a usable
        // button.
        bOutputElement.Size = new Size((iWidth < 45 ? 47 : iWidth), bSource.Size.Height);
      }

      bOutputElement.MouseDown += btnOutput_MouseDown;

      m_iElementCount += 1;

      Panel pLayoutPanel = new Panel();
      pLayoutPanel.Name = String.Format("{0}{1}", strNAME_PANEL, m_iElementCount);
      // The height of 55 leaves room for the text box and combo box placed 28 pixels down with
      // height 20.
      pLayoutPanel.Size = new Size(bOutputElement.Size.Width + 3, 55);
      pLayoutPanel.Margin = new Padding(0);

      pLayoutPanel.Controls.Add(bOutputElement);

      if (!strDELIMITER_PARTS.Contains(bOutputElement.Tag.ToString()))
      {
        CreateInputTextBox(bOutputElement);
      }

      return pLayoutPanel;
    }

    /// <summary>
    /// Matches the exact runtime type, not subclasses, and returns the first match or null.
    /// </summary>
    private Control GetControl(Type aType, Control.ControlCollection ccCollection)
    {
      Control cRequestControl = null;

      foreach (Control cAnyControl in ccCollection)
      {
        if (cAnyControl.GetType() == aType)
        {
          cRequestControl = cAnyControl;
          break;
        }
      }

      return cRequestControl;
    }

    /// <summary>
    /// The piece is the button text in title case with spaces removed, so "Release Date" gives
    /// "ReleaseDate". The four fixed parts add "_" and the typed text. Only Drawing Name cuts that
    /// text, so "abcdef" with limit 3 gives "DrawingName_abc".
    /// </summary>
    private String GetFileName(Button bButton, String cText, Int32 iMaxLength)
    {
      String strFileName = String.Empty;
      TextInfo tInfo = CultureInfo.CurrentCulture.TextInfo;

      switch (bButton.Tag.ToString())
      {
        case "btnReport_Title":

          strFileName = tInfo.ToTitleCase(bButton.Text).Replace(" ", String.Empty);
          if (!String.IsNullOrEmpty(cText))
          {
            strFileName = String.Format("{0}_{1}", strFileName, cText);
          }
          break;

        case "btnTime":

          strFileName = tInfo.ToTitleCase(bButton.Text).Replace(" ", String.Empty);
          if (!String.IsNullOrEmpty(cText))
          {
            strFileName = String.Format("{0}_{1}", strFileName, cText);
          }
          break;

        case "btnReport_Name":

          strFileName = tInfo.ToTitleCase(bButton.Text).Replace(" ", String.Empty);
          if (!String.IsNullOrEmpty(cText))
          {
            strFileName = String.Format("{0}_{1}", strFileName, cText);
          }
          break;

        case "btnDrawing_Name":

          strFileName = tInfo.ToTitleCase(bButton.Text).Replace(" ", String.Empty);
          if (!String.IsNullOrEmpty(cText))
          {
            strFileName = String.Format("{0}_{1}", strFileName, cText.Length > iMaxLength ? cText.Substring(0, iMaxLength) : cText);
          }
          break;

        default:

          strFileName = tInfo.ToTitleCase(bButton.Text).Replace(" ", String.Empty);
          break;
      }

      return strFileName;
    }

    #endregion methods

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpOutput = new System.Windows.Forms.GroupBox();
      this.flpOutput = new System.Windows.Forms.FlowLayoutPanel();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnDate = new System.Windows.Forms.Button();
      this.btnName = new System.Windows.Forms.Button();
      this.flpDelimiters = new System.Windows.Forms.FlowLayoutPanel();
      this.pnlName = new System.Windows.Forms.Panel();
      this.pnlDate = new System.Windows.Forms.Panel();
      this.pnlYear = new System.Windows.Forms.Panel();
      this.btnYear = new System.Windows.Forms.Button();
      this.pnlMonth = new System.Windows.Forms.Panel();
      this.btnMonth = new System.Windows.Forms.Button();
      this.pnlDay = new System.Windows.Forms.Panel();
      this.btnDay = new System.Windows.Forms.Button();
      this.pnlPhase = new System.Windows.Forms.Panel();
      this.btnPhase = new System.Windows.Forms.Button();
      this.pnlReleaseDate = new System.Windows.Forms.Panel();
      this.btnRelease_Date = new System.Windows.Forms.Button();
      this.pnlAssemblyReferenceNumber = new System.Windows.Forms.Panel();
      this.btnAssembly_Reference_Number = new System.Windows.Forms.Button();
      this.pnlAssemblyMark = new System.Windows.Forms.Panel();
      this.btnAssembly_Mark = new System.Windows.Forms.Button();
      this.pnlCustom = new System.Windows.Forms.Panel();
      this.btnCustom = new System.Windows.Forms.Button();
      this.pnlProjectNumber = new System.Windows.Forms.Panel();
      this.btnProject_Number = new System.Windows.Forms.Button();
      this.pnlProjectName = new System.Windows.Forms.Panel();
      this.btnProject_Name = new System.Windows.Forms.Button();
      this.pnlProjectAuthor = new System.Windows.Forms.Panel();
      this.btnProject_Author = new System.Windows.Forms.Button();
      this.pnlTime = new System.Windows.Forms.Panel();
      this.btnTime = new System.Windows.Forms.Button();
      this.pnlDrawingName = new System.Windows.Forms.Panel();
      this.btnDrawing_Name = new System.Windows.Forms.Button();
      this.pnlReportName = new System.Windows.Forms.Panel();
      this.btnReport_Name = new System.Windows.Forms.Button();
      this.pnlReportTitle = new System.Windows.Forms.Panel();
      this.btnReport_Title = new System.Windows.Forms.Button();
      this.pnlInputCustom2 = new System.Windows.Forms.Panel();
      this.btnInputCustom2 = new System.Windows.Forms.Button();
      this.pnlUnderline2 = new System.Windows.Forms.Panel();
      this.btnUnderline2 = new System.Windows.Forms.Button();
      this.flpInput = new System.Windows.Forms.FlowLayoutPanel();
      this.pnlInputCustom = new System.Windows.Forms.Panel();
      this.btnInputCustom = new System.Windows.Forms.Button();
      this.pnlInputDash = new System.Windows.Forms.Panel();
      this.btnDash = new System.Windows.Forms.Button();
      this.pnlInputUnderline = new System.Windows.Forms.Panel();
      this.btnUnderline = new System.Windows.Forms.Button();
      this.grpDelimiters = new System.Windows.Forms.GroupBox();
      this.grpInput = new System.Windows.Forms.GroupBox();
      this.grpOutput.SuspendLayout();
      this.flpDelimiters.SuspendLayout();
      this.pnlName.SuspendLayout();
      this.pnlDate.SuspendLayout();
      this.pnlYear.SuspendLayout();
      this.pnlMonth.SuspendLayout();
      this.pnlDay.SuspendLayout();
      this.pnlPhase.SuspendLayout();
      this.pnlReleaseDate.SuspendLayout();
      this.pnlAssemblyReferenceNumber.SuspendLayout();
      this.pnlAssemblyMark.SuspendLayout();
      this.pnlCustom.SuspendLayout();
      this.pnlProjectNumber.SuspendLayout();
      this.pnlProjectName.SuspendLayout();
      this.pnlProjectAuthor.SuspendLayout();
      this.pnlTime.SuspendLayout();
      this.pnlDrawingName.SuspendLayout();
      this.pnlReportName.SuspendLayout();
      this.pnlReportTitle.SuspendLayout();
      this.pnlInputCustom2.SuspendLayout();
      this.pnlUnderline2.SuspendLayout();
      this.flpInput.SuspendLayout();
      this.pnlInputCustom.SuspendLayout();
      this.pnlInputDash.SuspendLayout();
      this.pnlInputUnderline.SuspendLayout();
      this.grpDelimiters.SuspendLayout();
      this.grpInput.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpOutput
      // 
      this.grpOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpOutput.Controls.Add(this.flpOutput);
      this.grpOutput.Location = new System.Drawing.Point(0, 0);
      this.grpOutput.Name = "grpOutput";
      this.grpOutput.Size = new System.Drawing.Size(547, 97);
      this.grpOutput.TabIndex = 1;
      this.grpOutput.TabStop = false;
      this.grpOutput.Text = "Starting Point";
      // 
      // flpOutput
      // 
      this.flpOutput.AllowDrop = true;
      this.flpOutput.AutoScroll = true;
      this.flpOutput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.flpOutput.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flpOutput.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flpOutput.Location = new System.Drawing.Point(3, 16);
      this.flpOutput.Name = "flpOutput";
      this.flpOutput.Size = new System.Drawing.Size(541, 78);
      this.flpOutput.TabIndex = 1;
      this.flpOutput.DragDrop += new System.Windows.Forms.DragEventHandler(this.flp_DragDrop);
      this.flpOutput.DragEnter += new System.Windows.Forms.DragEventHandler(this.flp_DragEnter);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOK.Location = new System.Drawing.Point(3, 278);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(466, 278);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "&Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnDate
      // 
      this.btnDate.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnDate.Location = new System.Drawing.Point(0, 0);
      this.btnDate.Name = "btnDate";
      this.btnDate.Size = new System.Drawing.Size(105, 23);
      this.btnDate.TabIndex = 2;
      this.btnDate.Tag = "Date";
      this.btnDate.Text = "Date";
      this.btnDate.UseVisualStyleBackColor = true;
      this.btnDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // btnName
      // 
      this.btnName.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnName.Location = new System.Drawing.Point(0, 0);
      this.btnName.Name = "btnName";
      this.btnName.Size = new System.Drawing.Size(105, 23);
      this.btnName.TabIndex = 1;
      this.btnName.Text = "Name";
      this.btnName.UseVisualStyleBackColor = true;
      this.btnName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // flpDelimiters
      // 
      this.flpDelimiters.AllowDrop = true;
      this.flpDelimiters.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.flpDelimiters.Controls.Add(this.pnlName);
      this.flpDelimiters.Controls.Add(this.pnlDate);
      this.flpDelimiters.Controls.Add(this.pnlYear);
      this.flpDelimiters.Controls.Add(this.pnlMonth);
      this.flpDelimiters.Controls.Add(this.pnlDay);
      this.flpDelimiters.Controls.Add(this.pnlPhase);
      this.flpDelimiters.Controls.Add(this.pnlReleaseDate);
      this.flpDelimiters.Controls.Add(this.pnlAssemblyReferenceNumber);
      this.flpDelimiters.Controls.Add(this.pnlAssemblyMark);
      this.flpDelimiters.Controls.Add(this.pnlCustom);
      this.flpDelimiters.Controls.Add(this.pnlProjectNumber);
      this.flpDelimiters.Controls.Add(this.pnlProjectName);
      this.flpDelimiters.Controls.Add(this.pnlProjectAuthor);
      this.flpDelimiters.Controls.Add(this.pnlTime);
      this.flpDelimiters.Controls.Add(this.pnlDrawingName);
      this.flpDelimiters.Controls.Add(this.pnlReportName);
      this.flpDelimiters.Controls.Add(this.pnlReportTitle);
      this.flpDelimiters.Controls.Add(this.pnlInputCustom2);
      this.flpDelimiters.Controls.Add(this.pnlUnderline2);
      this.flpDelimiters.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flpDelimiters.Location = new System.Drawing.Point(3, 16);
      this.flpDelimiters.Name = "flpDelimiters";
      this.flpDelimiters.Size = new System.Drawing.Size(454, 149);
      this.flpDelimiters.TabIndex = 3;
      this.flpDelimiters.DragDrop += new System.Windows.Forms.DragEventHandler(this.flp_DragDrop);
      this.flpDelimiters.DragEnter += new System.Windows.Forms.DragEventHandler(this.flp_DragEnter);
      // 
      // pnlName
      // 
      this.pnlName.Controls.Add(this.btnName);
      this.pnlName.Location = new System.Drawing.Point(3, 3);
      this.pnlName.Name = "pnlName";
      this.pnlName.Size = new System.Drawing.Size(105, 23);
      this.pnlName.TabIndex = 1;
      // 
      // pnlDate
      // 
      this.pnlDate.Controls.Add(this.btnDate);
      this.pnlDate.Location = new System.Drawing.Point(114, 3);
      this.pnlDate.Name = "pnlDate";
      this.pnlDate.Size = new System.Drawing.Size(105, 23);
      this.pnlDate.TabIndex = 2;
      // 
      // pnlYear
      // 
      this.pnlYear.Controls.Add(this.btnYear);
      this.pnlYear.Location = new System.Drawing.Point(225, 3);
      this.pnlYear.Name = "pnlYear";
      this.pnlYear.Size = new System.Drawing.Size(105, 23);
      this.pnlYear.TabIndex = 3;
      // 
      // btnYear
      // 
      this.btnYear.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnYear.Location = new System.Drawing.Point(0, 0);
      this.btnYear.Name = "btnYear";
      this.btnYear.Size = new System.Drawing.Size(105, 23);
      this.btnYear.TabIndex = 3;
      this.btnYear.Text = "Year";
      this.btnYear.UseVisualStyleBackColor = true;
      this.btnYear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlMonth
      // 
      this.pnlMonth.Controls.Add(this.btnMonth);
      this.pnlMonth.Location = new System.Drawing.Point(336, 3);
      this.pnlMonth.Name = "pnlMonth";
      this.pnlMonth.Size = new System.Drawing.Size(105, 23);
      this.pnlMonth.TabIndex = 4;
      // 
      // btnMonth
      // 
      this.btnMonth.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnMonth.Location = new System.Drawing.Point(0, 0);
      this.btnMonth.Name = "btnMonth";
      this.btnMonth.Size = new System.Drawing.Size(105, 23);
      this.btnMonth.TabIndex = 4;
      this.btnMonth.Tag = "Month";
      this.btnMonth.Text = "Month";
      this.btnMonth.UseVisualStyleBackColor = true;
      this.btnMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlDay
      // 
      this.pnlDay.Controls.Add(this.btnDay);
      this.pnlDay.Location = new System.Drawing.Point(3, 32);
      this.pnlDay.Name = "pnlDay";
      this.pnlDay.Size = new System.Drawing.Size(105, 23);
      this.pnlDay.TabIndex = 3;
      // 
      // btnDay
      // 
      this.btnDay.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnDay.Location = new System.Drawing.Point(0, 0);
      this.btnDay.Name = "btnDay";
      this.btnDay.Size = new System.Drawing.Size(105, 23);
      this.btnDay.TabIndex = 3;
      this.btnDay.Text = "Day";
      this.btnDay.UseVisualStyleBackColor = true;
      this.btnDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlPhase
      // 
      this.pnlPhase.Controls.Add(this.btnPhase);
      this.pnlPhase.Location = new System.Drawing.Point(114, 32);
      this.pnlPhase.Name = "pnlPhase";
      this.pnlPhase.Size = new System.Drawing.Size(105, 23);
      this.pnlPhase.TabIndex = 4;
      // 
      // btnPhase
      // 
      this.btnPhase.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnPhase.Location = new System.Drawing.Point(0, 0);
      this.btnPhase.Name = "btnPhase";
      this.btnPhase.Size = new System.Drawing.Size(105, 23);
      this.btnPhase.TabIndex = 4;
      this.btnPhase.Tag = "Phase";
      this.btnPhase.Text = "Phase";
      this.btnPhase.UseVisualStyleBackColor = true;
      this.btnPhase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlReleaseDate
      // 
      this.pnlReleaseDate.Controls.Add(this.btnRelease_Date);
      this.pnlReleaseDate.Location = new System.Drawing.Point(225, 32);
      this.pnlReleaseDate.Name = "pnlReleaseDate";
      this.pnlReleaseDate.Size = new System.Drawing.Size(105, 23);
      this.pnlReleaseDate.TabIndex = 5;
      // 
      // btnRelease_Date
      // 
      this.btnRelease_Date.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnRelease_Date.Location = new System.Drawing.Point(0, 0);
      this.btnRelease_Date.Name = "btnRelease_Date";
      this.btnRelease_Date.Size = new System.Drawing.Size(105, 23);
      this.btnRelease_Date.TabIndex = 5;
      this.btnRelease_Date.Text = "Release Date";
      this.btnRelease_Date.UseVisualStyleBackColor = true;
      this.btnRelease_Date.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlAssemblyReferenceNumber
      // 
      this.pnlAssemblyReferenceNumber.Controls.Add(this.btnAssembly_Reference_Number);
      this.pnlAssemblyReferenceNumber.Location = new System.Drawing.Point(336, 32);
      this.pnlAssemblyReferenceNumber.Name = "pnlAssemblyReferenceNumber";
      this.pnlAssemblyReferenceNumber.Size = new System.Drawing.Size(105, 23);
      this.pnlAssemblyReferenceNumber.TabIndex = 6;
      // 
      // btnAssembly_Reference_Number
      // 
      this.btnAssembly_Reference_Number.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnAssembly_Reference_Number.Location = new System.Drawing.Point(0, 0);
      this.btnAssembly_Reference_Number.Name = "btnAssembly_Reference_Number";
      this.btnAssembly_Reference_Number.Size = new System.Drawing.Size(105, 23);
      this.btnAssembly_Reference_Number.TabIndex = 6;
      this.btnAssembly_Reference_Number.Tag = "ID";
      this.btnAssembly_Reference_Number.Text = "Assembly ID";
      this.btnAssembly_Reference_Number.UseVisualStyleBackColor = true;
      this.btnAssembly_Reference_Number.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlAssemblyMark
      // 
      this.pnlAssemblyMark.Controls.Add(this.btnAssembly_Mark);
      this.pnlAssemblyMark.Location = new System.Drawing.Point(3, 61);
      this.pnlAssemblyMark.Name = "pnlAssemblyMark";
      this.pnlAssemblyMark.Size = new System.Drawing.Size(105, 23);
      this.pnlAssemblyMark.TabIndex = 7;
      // 
      // btnAssembly_Mark
      // 
      this.btnAssembly_Mark.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnAssembly_Mark.Location = new System.Drawing.Point(0, 0);
      this.btnAssembly_Mark.Name = "btnAssembly_Mark";
      this.btnAssembly_Mark.Size = new System.Drawing.Size(105, 23);
      this.btnAssembly_Mark.TabIndex = 7;
      this.btnAssembly_Mark.Text = "Assembly Mark";
      this.btnAssembly_Mark.UseVisualStyleBackColor = true;
      this.btnAssembly_Mark.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlCustom
      // 
      this.pnlCustom.Controls.Add(this.btnCustom);
      this.pnlCustom.Location = new System.Drawing.Point(114, 61);
      this.pnlCustom.Name = "pnlCustom";
      this.pnlCustom.Size = new System.Drawing.Size(105, 23);
      this.pnlCustom.TabIndex = 8;
      // 
      // btnCustom
      // 
      this.btnCustom.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnCustom.Location = new System.Drawing.Point(0, 0);
      this.btnCustom.Name = "btnCustom";
      this.btnCustom.Size = new System.Drawing.Size(105, 23);
      this.btnCustom.TabIndex = 8;
      this.btnCustom.Text = "Custom";
      this.btnCustom.UseVisualStyleBackColor = true;
      this.btnCustom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlProjectNumber
      // 
      this.pnlProjectNumber.Controls.Add(this.btnProject_Number);
      this.pnlProjectNumber.Location = new System.Drawing.Point(225, 61);
      this.pnlProjectNumber.Name = "pnlProjectNumber";
      this.pnlProjectNumber.Size = new System.Drawing.Size(105, 23);
      this.pnlProjectNumber.TabIndex = 9;
      // 
      // btnProject_Number
      // 
      this.btnProject_Number.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnProject_Number.Location = new System.Drawing.Point(0, 0);
      this.btnProject_Number.Name = "btnProject_Number";
      this.btnProject_Number.Size = new System.Drawing.Size(105, 23);
      this.btnProject_Number.TabIndex = 9;
      this.btnProject_Number.Text = "Project Number";
      this.btnProject_Number.UseVisualStyleBackColor = true;
      this.btnProject_Number.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlProjectName
      // 
      this.pnlProjectName.Controls.Add(this.btnProject_Name);
      this.pnlProjectName.Location = new System.Drawing.Point(336, 61);
      this.pnlProjectName.Name = "pnlProjectName";
      this.pnlProjectName.Size = new System.Drawing.Size(105, 23);
      this.pnlProjectName.TabIndex = 10;
      // 
      // btnProject_Name
      // 
      this.btnProject_Name.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnProject_Name.Location = new System.Drawing.Point(0, 0);
      this.btnProject_Name.Name = "btnProject_Name";
      this.btnProject_Name.Size = new System.Drawing.Size(105, 23);
      this.btnProject_Name.TabIndex = 10;
      this.btnProject_Name.Text = "Project Name";
      this.btnProject_Name.UseVisualStyleBackColor = true;
      this.btnProject_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlProjectAuthor
      // 
      this.pnlProjectAuthor.Controls.Add(this.btnProject_Author);
      this.pnlProjectAuthor.Location = new System.Drawing.Point(3, 90);
      this.pnlProjectAuthor.Name = "pnlProjectAuthor";
      this.pnlProjectAuthor.Size = new System.Drawing.Size(105, 23);
      this.pnlProjectAuthor.TabIndex = 11;
      // 
      // btnProject_Author
      // 
      this.btnProject_Author.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnProject_Author.Location = new System.Drawing.Point(0, 0);
      this.btnProject_Author.Name = "btnProject_Author";
      this.btnProject_Author.Size = new System.Drawing.Size(105, 23);
      this.btnProject_Author.TabIndex = 11;
      this.btnProject_Author.Text = "Project Author";
      this.btnProject_Author.UseVisualStyleBackColor = true;
      this.btnProject_Author.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlTime
      // 
      this.pnlTime.Controls.Add(this.btnTime);
      this.pnlTime.Location = new System.Drawing.Point(114, 90);
      this.pnlTime.Name = "pnlTime";
      this.pnlTime.Size = new System.Drawing.Size(105, 23);
      this.pnlTime.TabIndex = 12;
      // 
      // btnTime
      // 
      this.btnTime.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnTime.Location = new System.Drawing.Point(0, 0);
      this.btnTime.Name = "btnTime";
      this.btnTime.Size = new System.Drawing.Size(105, 23);
      this.btnTime.TabIndex = 12;
      this.btnTime.Text = "Time";
      this.btnTime.UseVisualStyleBackColor = true;
      this.btnTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlDrawingName
      // 
      this.pnlDrawingName.Controls.Add(this.btnDrawing_Name);
      this.pnlDrawingName.Location = new System.Drawing.Point(225, 90);
      this.pnlDrawingName.Name = "pnlDrawingName";
      this.pnlDrawingName.Size = new System.Drawing.Size(105, 23);
      this.pnlDrawingName.TabIndex = 13;
      // 
      // btnDrawing_Name
      // 
      this.btnDrawing_Name.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnDrawing_Name.Location = new System.Drawing.Point(0, 0);
      this.btnDrawing_Name.Name = "btnDrawing_Name";
      this.btnDrawing_Name.Size = new System.Drawing.Size(105, 23);
      this.btnDrawing_Name.TabIndex = 13;
      this.btnDrawing_Name.Text = "Drawing Name";
      this.btnDrawing_Name.UseVisualStyleBackColor = true;
      this.btnDrawing_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlReportName
      // 
      this.pnlReportName.Controls.Add(this.btnReport_Name);
      this.pnlReportName.Location = new System.Drawing.Point(336, 90);
      this.pnlReportName.Name = "pnlReportName";
      this.pnlReportName.Size = new System.Drawing.Size(105, 23);
      this.pnlReportName.TabIndex = 14;
      // 
      // btnReport_Name
      // 
      this.btnReport_Name.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnReport_Name.Location = new System.Drawing.Point(0, 0);
      this.btnReport_Name.Name = "btnReport_Name";
      this.btnReport_Name.Size = new System.Drawing.Size(105, 23);
      this.btnReport_Name.TabIndex = 14;
      this.btnReport_Name.Text = "Report Name";
      this.btnReport_Name.UseVisualStyleBackColor = true;
      this.btnReport_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlReportTitle
      // 
      this.pnlReportTitle.Controls.Add(this.btnReport_Title);
      this.pnlReportTitle.Location = new System.Drawing.Point(3, 119);
      this.pnlReportTitle.Name = "pnlReportTitle";
      this.pnlReportTitle.Size = new System.Drawing.Size(105, 23);
      this.pnlReportTitle.TabIndex = 15;
      // 
      // btnReport_Title
      // 
      this.btnReport_Title.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnReport_Title.Location = new System.Drawing.Point(0, 0);
      this.btnReport_Title.Name = "btnReport_Title";
      this.btnReport_Title.Size = new System.Drawing.Size(105, 23);
      this.btnReport_Title.TabIndex = 15;
      this.btnReport_Title.Text = "Report Title";
      this.btnReport_Title.UseVisualStyleBackColor = true;
      this.btnReport_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlInputCustom2
      // 
      this.pnlInputCustom2.Controls.Add(this.btnInputCustom2);
      this.pnlInputCustom2.Location = new System.Drawing.Point(114, 119);
      this.pnlInputCustom2.Name = "pnlInputCustom2";
      this.pnlInputCustom2.Size = new System.Drawing.Size(105, 23);
      this.pnlInputCustom2.TabIndex = 16;
      // 
      // btnInputCustom2
      // 
      this.btnInputCustom2.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnInputCustom2.Location = new System.Drawing.Point(0, 0);
      this.btnInputCustom2.Name = "btnInputCustom2";
      this.btnInputCustom2.Size = new System.Drawing.Size(105, 23);
      this.btnInputCustom2.TabIndex = 15;
      this.btnInputCustom2.Text = "Custom";
      this.btnInputCustom2.UseVisualStyleBackColor = true;
      this.btnInputCustom2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlUnderline2
      // 
      this.pnlUnderline2.Controls.Add(this.btnUnderline2);
      this.pnlUnderline2.Location = new System.Drawing.Point(225, 119);
      this.pnlUnderline2.Name = "pnlUnderline2";
      this.pnlUnderline2.Size = new System.Drawing.Size(105, 23);
      this.pnlUnderline2.TabIndex = 17;
      // 
      // btnUnderline2
      // 
      this.btnUnderline2.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnUnderline2.Location = new System.Drawing.Point(0, 0);
      this.btnUnderline2.Name = "btnUnderline2";
      this.btnUnderline2.Size = new System.Drawing.Size(105, 23);
      this.btnUnderline2.TabIndex = 4;
      this.btnUnderline2.Tag = "Project.Number";
      this.btnUnderline2.Text = "Project Number";
      this.btnUnderline2.UseVisualStyleBackColor = true;
      this.btnUnderline2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // flpInput
      // 
      this.flpInput.AllowDrop = true;
      this.flpInput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.flpInput.Controls.Add(this.pnlInputCustom);
      this.flpInput.Controls.Add(this.pnlInputDash);
      this.flpInput.Controls.Add(this.pnlInputUnderline);
      this.flpInput.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flpInput.Location = new System.Drawing.Point(3, 16);
      this.flpInput.Name = "flpInput";
      this.flpInput.Size = new System.Drawing.Size(66, 149);
      this.flpInput.TabIndex = 3;
      this.flpInput.DragDrop += new System.Windows.Forms.DragEventHandler(this.flp_DragDrop);
      this.flpInput.DragEnter += new System.Windows.Forms.DragEventHandler(this.flp_DragEnter);
      // 
      // pnlInputCustom
      // 
      this.pnlInputCustom.Controls.Add(this.btnInputCustom);
      this.pnlInputCustom.Location = new System.Drawing.Point(3, 3);
      this.pnlInputCustom.Name = "pnlInputCustom";
      this.pnlInputCustom.Size = new System.Drawing.Size(58, 25);
      this.pnlInputCustom.TabIndex = 1;
      // 
      // btnInputCustom
      // 
      this.btnInputCustom.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnInputCustom.Location = new System.Drawing.Point(0, 0);
      this.btnInputCustom.Name = "btnInputCustom";
      this.btnInputCustom.Size = new System.Drawing.Size(58, 23);
      this.btnInputCustom.TabIndex = 1;
      this.btnInputCustom.Text = "_";
      this.btnInputCustom.UseVisualStyleBackColor = true;
      this.btnInputCustom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlInputDash
      // 
      this.pnlInputDash.Controls.Add(this.btnDash);
      this.pnlInputDash.Location = new System.Drawing.Point(3, 34);
      this.pnlInputDash.Name = "pnlInputDash";
      this.pnlInputDash.Size = new System.Drawing.Size(58, 25);
      this.pnlInputDash.TabIndex = 2;
      // 
      // btnDash
      // 
      this.btnDash.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnDash.Location = new System.Drawing.Point(0, 0);
      this.btnDash.Name = "btnDash";
      this.btnDash.Size = new System.Drawing.Size(58, 23);
      this.btnDash.TabIndex = 2;
      this.btnDash.Text = "-";
      this.btnDash.UseVisualStyleBackColor = true;
      this.btnDash.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // pnlInputUnderline
      // 
      this.pnlInputUnderline.Controls.Add(this.btnUnderline);
      this.pnlInputUnderline.Location = new System.Drawing.Point(3, 65);
      this.pnlInputUnderline.Name = "pnlInputUnderline";
      this.pnlInputUnderline.Size = new System.Drawing.Size(58, 25);
      this.pnlInputUnderline.TabIndex = 3;
      // 
      // btnUnderline
      // 
      this.btnUnderline.Dock = System.Windows.Forms.DockStyle.Top;
      this.btnUnderline.Location = new System.Drawing.Point(0, 0);
      this.btnUnderline.Name = "btnUnderline";
      this.btnUnderline.Size = new System.Drawing.Size(58, 23);
      this.btnUnderline.TabIndex = 3;
      this.btnUnderline.Text = "_Custom";
      this.btnUnderline.UseVisualStyleBackColor = true;
      this.btnUnderline.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput_MouseDown);
      // 
      // grpDelimiters
      // 
      this.grpDelimiters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpDelimiters.Controls.Add(this.flpDelimiters);
      this.grpDelimiters.Location = new System.Drawing.Point(3, 104);
      this.grpDelimiters.Name = "grpDelimiters";
      this.grpDelimiters.Size = new System.Drawing.Size(460, 168);
      this.grpDelimiters.TabIndex = 2;
      this.grpDelimiters.TabStop = false;
      this.grpDelimiters.Text = "Build Panels";
      // 
      // grpInput
      // 
      this.grpInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.grpInput.Controls.Add(this.flpInput);
      this.grpInput.Location = new System.Drawing.Point(469, 104);
      this.grpInput.Name = "grpInput";
      this.grpInput.Size = new System.Drawing.Size(72, 168);
      this.grpInput.TabIndex = 3;
      this.grpInput.TabStop = false;
      this.grpInput.Text = "Dividers";
      // 
      // ReportFileNameGeneratorWindow
      // 
      this.AcceptButton = this.btnOK;
      this.AllowDrop = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(547, 307);
      this.Controls.Add(this.grpInput);
      this.Controls.Add(this.grpDelimiters);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.grpOutput);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ReportFileNameGeneratorWindow";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Report File Name Generator";
      this.DragDrop += new System.Windows.Forms.DragEventHandler(this.flp_DragDrop);
      this.DragEnter += new System.Windows.Forms.DragEventHandler(this.flp_DragEnter);
      this.grpOutput.ResumeLayout(false);
      this.flpDelimiters.ResumeLayout(false);
      this.pnlName.ResumeLayout(false);
      this.pnlDate.ResumeLayout(false);
      this.pnlYear.ResumeLayout(false);
      this.pnlMonth.ResumeLayout(false);
      this.pnlDay.ResumeLayout(false);
      this.pnlPhase.ResumeLayout(false);
      this.pnlReleaseDate.ResumeLayout(false);
      this.pnlAssemblyReferenceNumber.ResumeLayout(false);
      this.pnlAssemblyMark.ResumeLayout(false);
      this.pnlCustom.ResumeLayout(false);
      this.pnlProjectNumber.ResumeLayout(false);
      this.pnlProjectName.ResumeLayout(false);
      this.pnlProjectAuthor.ResumeLayout(false);
      this.pnlTime.ResumeLayout(false);
      this.pnlDrawingName.ResumeLayout(false);
      this.pnlReportName.ResumeLayout(false);
      this.pnlReportTitle.ResumeLayout(false);
      this.pnlInputCustom2.ResumeLayout(false);
      this.pnlUnderline2.ResumeLayout(false);
      this.flpInput.ResumeLayout(false);
      this.pnlInputCustom.ResumeLayout(false);
      this.pnlInputDash.ResumeLayout(false);
      this.pnlInputUnderline.ResumeLayout(false);
      this.grpDelimiters.ResumeLayout(false);
      this.grpInput.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #endregion private

    /// <summary>
    /// Picks the rule in GetDropItemIndex: Input for a new element from a palette, Output for
    /// reordering an existing one.
    /// </summary>
    private enum DropScope { Input, Output }
  }
}
