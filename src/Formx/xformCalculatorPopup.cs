/*
 * A small integer calculator dialog that returns a long, clamped to bounds the caller can set.
 * Digit buttons build up the entry text in the display and parse it into m_lCurrentValue. Operator
 * buttons apply the previously pressed operator to m_lAccumulator and the current value, then
 * store the new operator, so evaluation runs strictly left to right. m_eLastButtonType links the
 * two handlers: it decides whether a digit starts a fresh entry and whether an operator press only
 * swaps the pending operator. The bounds take effect only on OK and when dlgGetCalculatorResult is
 * read, so they can be set any time before then.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace QUAMERA.HMES.Formx
{
    public class xformCalculatorPopup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Longest entry the display accepts, enforced both as the editor's MaxLength and by the
        /// digit handler. A 19-digit entry above Int64.MaxValue (9223372036854775807) cannot be
        /// parsed and is read as 0.
        /// </summary>
        private const int MAXIMUM_DIGITS = 19;


        private enum LastButtonType
        {
            Number   = 0,
            Operator = 1
        }


        private long m_lMinimumValue;
        private long m_lMaximumValue;

        private long m_lAccumulator;

        private long m_lCurrentValue;
        /// <summary>
        /// Operator applied on the next operator press. It starts as '\0', and '=' and 'C' are
        /// stored here too; all three reach the switch's default branch, which loads the current
        /// value instead of combining it.
        /// </summary>
        private char m_charLastOperation;

        /// <summary>
        /// Starts as Number, the enum's zero value, so the first operator press evaluates rather
        /// than only swapping the operator.
        /// </summary>
        private LastButtonType m_eLastButtonType;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit textEditDisplay;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber0;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber8;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNumber9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOperatorDivide;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOperatorMultiply;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOperatorSubtract;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOperatorAdd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOperatorEquals;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;


        public xformCalculatorPopup()
        {
            InitializeComponent();
            InitializeFormContent();
        }


        private void InitializeFormContent()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            // Set the form properties
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ControlBox      = false;
            this.HelpButton      = false;
            this.MaximizeBox     = false;
            this.MinimizeBox     = false;
            this.ShowIcon        = false;
            this.ShowInTaskbar   = false;
            // Manual placement opens the form at whatever Location it is given rather than
            // centring it.
            this.StartPosition   = System.Windows.Forms.FormStartPosition.Manual;

            // Set the OK and Cancel dialog buttons
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);

            DevExpressx.SimpleButtonx.DialogResult (this.simpleButtonOK, this.simpleButtonCancel);

            // Initialize the numeric text box
            DevExpressx.TextEditx.MaskNumericDecimal(this.textEditDisplay);
            DevExpressx.TextEditx.TextRightAlign    (this.textEditDisplay);
            DevExpressx.TextEditx.MaxLength         (this.textEditDisplay, MAXIMUM_DIGITS);
            this.textEditDisplay.Text = "0";

            // The full long range is the default, so clamping changes nothing unless the caller
            // narrows it.
            this.m_lMinimumValue = Int64.MinValue;
            this.m_lMaximumValue = Int64.MaxValue;

            this.m_lAccumulator = 0;

            this.m_lCurrentValue = 0;
        }


        /// <summary>
        /// Clamps the accumulator in place before returning it, so reading the property also
        /// changes the stored value.
        /// </summary>
        public long dlgGetCalculatorResult
        {
            get
            {
                ClampAccumulatorToMinMaxValue();

                return this.m_lAccumulator;
            }
        }


        public long dlgSetCalculatorMinimumValue
        {
            set
            {
                this.m_lMinimumValue = value;
            }
        }


        public long dlgSetCalculatorMaximumValue
        {
            set
            {
                this.m_lMaximumValue = value;
            }
        }


        private void xformCalculatorPopup_Load(object sender, System.EventArgs e)
        {
          
        }


        private void xformCalculatorPopup_Shown(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            // If the last button pressed was not an operator, then update the accumulator
            // with whatever is the current value
            if (this.m_eLastButtonType != LastButtonType.Operator)
            {
                // When a number was typed last, the result becomes that entry alone and the
                // pending operator is not applied: 12 + 3 then OK returns 3, while 12 + 3 = then
                // OK returns 15.
                this.m_lAccumulator = this.m_lCurrentValue;

                ClampAccumulatorToMinMaxValue();
            }

            this.DialogResult = DialogResult.OK;

            this.Close();
        }


        private void simpleButtonOperator_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton simpleButton = sender as DevExpress.XtraEditors.SimpleButton;

            if (simpleButton == null)
                return;

            // Get the button text
            char chOp = simpleButton.Text[0];

            // Handle the clear button
            if (chOp == 'C')
            {
                // Clear zeroes both values, but the code below still runs: it stores 'C' as the
                // pending operator, shows 0 and marks an operator as last, so the next digit
                // starts a fresh entry.
                this.m_lAccumulator  = 0;
                this.m_lCurrentValue = 0;
            }
            else
            {
                // If 2 operator button events occur then just change the operator
                if (this.m_eLastButtonType == LastButtonType.Operator)
                {
                    // Pressing + then * leaves the accumulator and the display untouched and only
                    // makes * the pending operator.
                    this.m_charLastOperation = chOp;
                    return;
                }

                else
                {
                    // Trace for 12, +, 3, =: the first + meets the initial '\0' and loads 12 into
                    // the accumulator; = then applies the stored + to give 15, which is displayed.
                    switch (this.m_charLastOperation)
                    {
                    case '+':
                        this.m_lAccumulator += this.m_lCurrentValue;
                        break;
                    case '-':
                        this.m_lAccumulator -= this.m_lCurrentValue;
                        break;
                    case '*':
                        this.m_lAccumulator *= this.m_lCurrentValue;
                        break;
                    case '/':
                        // Division by zero is skipped, which leaves the accumulator unchanged.
                        // Integer division truncates toward zero, so 7 / 2 gives 3.
                        if (this.m_lCurrentValue != 0)
                            this.m_lAccumulator /= this.m_lCurrentValue;
                        break;
                    default:
                        // In this case it must be an equals or an initial value
                        this.m_lAccumulator = this.m_lCurrentValue;
                        break;
                    }
                }
            }

            // Save the operator
            this.m_charLastOperation = chOp;

            // Update the display
            ((System.Windows.Forms.Control)this.textEditDisplay).Text = System.Convert.ToString (this.m_lAccumulator);

            this.m_eLastButtonType = LastButtonType.Operator;
        }


        /// <summary>
        /// Appends the pressed digit to the display text and parses the whole text again into
        /// m_lCurrentValue. After an operator the text is emptied first, so the digit starts a new
        /// entry. A lone "0" is replaced rather than extended, so pressing 0 then 5 shows 5. At 19
        /// characters further digits are dropped, but the value is still read again.
        /// </summary>
        private void simpleButtonNumber_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton simpleButton = sender as DevExpress.XtraEditors.SimpleButton;

            if (simpleButton == null)
                return;

            // Get the button text
            string strOp = ((System.Windows.Forms.Control)simpleButton).Text;

            // Clear out the control text if the user press a number after hitting an operator button.
            if (this.m_eLastButtonType == LastButtonType.Operator)
                ((System.Windows.Forms.Control)this.textEditDisplay).Text = "";

            // If the text is not currently full then handle the append
            if (((System.Windows.Forms.Control)this.textEditDisplay).Text.Length < MAXIMUM_DIGITS)
            {
                ((System.Windows.Forms.Control)this.textEditDisplay).Text = ((System.Windows.Forms.Control)this.textEditDisplay).Text == "0" ? strOp : ((System.Windows.Forms.Control)this.textEditDisplay).Text + strOp;
            }

            // Save off the current value
            this.m_lCurrentValue = GetNumericValueFromTextBox();

            this.m_eLastButtonType = LastButtonType.Number;
        }


        /// <summary>
        /// Called on OK and from the result getter. If the minimum is set above the maximum, the
        /// maximum check runs last and decides the result.
        /// </summary>
        private void ClampAccumulatorToMinMaxValue()
        {
            if (this.m_lAccumulator < this.m_lMinimumValue)
                this.m_lAccumulator = this.m_lMinimumValue;

            if (this.m_lAccumulator > this.m_lMaximumValue)
                this.m_lAccumulator = this.m_lMaximumValue;
        }


        /// <summary>
        /// Any parse failure yields 0 instead of an exception. This covers an empty display as well
        /// as text too large for a long.
        /// </summary>
        private long GetNumericValueFromTextBox()
        {
            try
            {
                return System.Convert.ToInt64(((System.Windows.Forms.Control)this.textEditDisplay).Text);
            }
            catch
            {
            }

            return 0;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Wires the digit buttons to simpleButtonNumber_Click, and the arithmetic, equals and C
        /// buttons to simpleButtonOperator_Click, which reads the first character of each button's
        /// text. Cancel gets no Click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEditDisplay = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonNumber0 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber8 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNumber9 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOperatorDivide = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOperatorMultiply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOperatorSubtract = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOperatorAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOperatorEquals = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton16 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDisplay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditDisplay
            // 
            this.textEditDisplay.Location = new System.Drawing.Point(12, 12);
            this.textEditDisplay.Name = "textEditDisplay";
            this.textEditDisplay.Size = new System.Drawing.Size(183, 20);
            this.textEditDisplay.TabIndex = 0;
            // 
            // simpleButtonNumber0
            // 
            this.simpleButtonNumber0.Location = new System.Drawing.Point(12, 111);
            this.simpleButtonNumber0.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber0.Name = "simpleButtonNumber0";
            this.simpleButtonNumber0.Size = new System.Drawing.Size(79, 23);
            this.simpleButtonNumber0.TabIndex = 3;
            this.simpleButtonNumber0.Text = "0";
            this.simpleButtonNumber0.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber1
            // 
            this.simpleButtonNumber1.Location = new System.Drawing.Point(12, 86);
            this.simpleButtonNumber1.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber1.Name = "simpleButtonNumber1";
            this.simpleButtonNumber1.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber1.TabIndex = 4;
            this.simpleButtonNumber1.Text = "1";
            this.simpleButtonNumber1.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber2
            // 
            this.simpleButtonNumber2.Location = new System.Drawing.Point(39, 86);
            this.simpleButtonNumber2.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber2.Name = "simpleButtonNumber2";
            this.simpleButtonNumber2.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber2.TabIndex = 5;
            this.simpleButtonNumber2.Text = "2";
            this.simpleButtonNumber2.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber3
            // 
            this.simpleButtonNumber3.Location = new System.Drawing.Point(66, 86);
            this.simpleButtonNumber3.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber3.Name = "simpleButtonNumber3";
            this.simpleButtonNumber3.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber3.TabIndex = 6;
            this.simpleButtonNumber3.Text = "3";
            this.simpleButtonNumber3.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber4
            // 
            this.simpleButtonNumber4.Location = new System.Drawing.Point(12, 61);
            this.simpleButtonNumber4.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber4.Name = "simpleButtonNumber4";
            this.simpleButtonNumber4.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber4.TabIndex = 7;
            this.simpleButtonNumber4.Text = "4";
            this.simpleButtonNumber4.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber5
            // 
            this.simpleButtonNumber5.Location = new System.Drawing.Point(39, 61);
            this.simpleButtonNumber5.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber5.Name = "simpleButtonNumber5";
            this.simpleButtonNumber5.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber5.TabIndex = 8;
            this.simpleButtonNumber5.Text = "5";
            this.simpleButtonNumber5.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber6
            // 
            this.simpleButtonNumber6.Location = new System.Drawing.Point(66, 61);
            this.simpleButtonNumber6.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber6.Name = "simpleButtonNumber6";
            this.simpleButtonNumber6.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber6.TabIndex = 9;
            this.simpleButtonNumber6.Text = "6";
            this.simpleButtonNumber6.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber7
            // 
            this.simpleButtonNumber7.Location = new System.Drawing.Point(12, 36);
            this.simpleButtonNumber7.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber7.Name = "simpleButtonNumber7";
            this.simpleButtonNumber7.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber7.TabIndex = 10;
            this.simpleButtonNumber7.Text = "7";
            this.simpleButtonNumber7.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber8
            // 
            this.simpleButtonNumber8.Location = new System.Drawing.Point(39, 36);
            this.simpleButtonNumber8.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber8.Name = "simpleButtonNumber8";
            this.simpleButtonNumber8.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber8.TabIndex = 11;
            this.simpleButtonNumber8.Text = "8";
            this.simpleButtonNumber8.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonNumber9
            // 
            this.simpleButtonNumber9.Location = new System.Drawing.Point(66, 36);
            this.simpleButtonNumber9.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonNumber9.Name = "simpleButtonNumber9";
            this.simpleButtonNumber9.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonNumber9.TabIndex = 12;
            this.simpleButtonNumber9.Text = "9";
            this.simpleButtonNumber9.Click += new System.EventHandler(this.simpleButtonNumber_Click);
            // 
            // simpleButtonOperatorDivide
            // 
            this.simpleButtonOperatorDivide.Location = new System.Drawing.Point(93, 36);
            this.simpleButtonOperatorDivide.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonOperatorDivide.Name = "simpleButtonOperatorDivide";
            this.simpleButtonOperatorDivide.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonOperatorDivide.TabIndex = 13;
            this.simpleButtonOperatorDivide.Text = "/";
            this.simpleButtonOperatorDivide.Click += new System.EventHandler(this.simpleButtonOperator_Click);
            // 
            // simpleButtonOperatorMultiply
            // 
            this.simpleButtonOperatorMultiply.Location = new System.Drawing.Point(93, 61);
            this.simpleButtonOperatorMultiply.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonOperatorMultiply.Name = "simpleButtonOperatorMultiply";
            this.simpleButtonOperatorMultiply.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonOperatorMultiply.TabIndex = 14;
            this.simpleButtonOperatorMultiply.Text = "*";
            this.simpleButtonOperatorMultiply.Click += new System.EventHandler(this.simpleButtonOperator_Click);
            // 
            // simpleButtonOperatorSubtract
            // 
            this.simpleButtonOperatorSubtract.Location = new System.Drawing.Point(93, 86);
            this.simpleButtonOperatorSubtract.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonOperatorSubtract.Name = "simpleButtonOperatorSubtract";
            this.simpleButtonOperatorSubtract.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonOperatorSubtract.TabIndex = 15;
            this.simpleButtonOperatorSubtract.Text = "-";
            this.simpleButtonOperatorSubtract.Click += new System.EventHandler(this.simpleButtonOperator_Click);
            // 
            // simpleButtonOperatorAdd
            // 
            this.simpleButtonOperatorAdd.Location = new System.Drawing.Point(93, 111);
            this.simpleButtonOperatorAdd.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonOperatorAdd.Name = "simpleButtonOperatorAdd";
            this.simpleButtonOperatorAdd.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonOperatorAdd.TabIndex = 16;
            this.simpleButtonOperatorAdd.Text = "+";
            this.simpleButtonOperatorAdd.Click += new System.EventHandler(this.simpleButtonOperator_Click);
            // 
            // simpleButtonOperatorEquals
            // 
            this.simpleButtonOperatorEquals.Location = new System.Drawing.Point(120, 86);
            this.simpleButtonOperatorEquals.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonOperatorEquals.Name = "simpleButtonOperatorEquals";
            this.simpleButtonOperatorEquals.Size = new System.Drawing.Size(25, 48);
            this.simpleButtonOperatorEquals.TabIndex = 17;
            this.simpleButtonOperatorEquals.Text = "=";
            this.simpleButtonOperatorEquals.Click += new System.EventHandler(this.simpleButtonOperator_Click);
            // 
            // simpleButton16
            // 
            this.simpleButton16.Location = new System.Drawing.Point(120, 36);
            this.simpleButton16.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new System.Drawing.Size(25, 48);
            this.simpleButton16.TabIndex = 18;
            this.simpleButton16.Text = "C";
            this.simpleButton16.Click += new System.EventHandler(this.simpleButtonOperator_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(147, 36);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(48, 23);
            this.simpleButtonOK.TabIndex = 1;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(147, 61);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(1);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(48, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // xformCalculatorPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(207, 145);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButton16);
            this.Controls.Add(this.simpleButtonOperatorEquals);
            this.Controls.Add(this.simpleButtonOperatorAdd);
            this.Controls.Add(this.simpleButtonOperatorSubtract);
            this.Controls.Add(this.simpleButtonOperatorMultiply);
            this.Controls.Add(this.simpleButtonOperatorDivide);
            this.Controls.Add(this.simpleButtonNumber9);
            this.Controls.Add(this.simpleButtonNumber8);
            this.Controls.Add(this.simpleButtonNumber7);
            this.Controls.Add(this.simpleButtonNumber6);
            this.Controls.Add(this.simpleButtonNumber5);
            this.Controls.Add(this.simpleButtonNumber4);
            this.Controls.Add(this.simpleButtonNumber3);
            this.Controls.Add(this.simpleButtonNumber2);
            this.Controls.Add(this.simpleButtonNumber1);
            this.Controls.Add(this.simpleButtonNumber0);
            this.Controls.Add(this.textEditDisplay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "formCalculatorPopup";
            this.Load += new System.EventHandler(this.xformCalculatorPopup_Load);
            this.Shown += new System.EventHandler(this.xformCalculatorPopup_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDisplay.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
