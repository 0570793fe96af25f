/*
 * Turns text typed into a form into generated C# and VB.NET source that rebuilds the text from a
 * byte array. The button handler encodes the text as UTF-8 or ASCII and builds both listings side
 * by side, one assignment line per byte. It adds an optional method wrapper and a closing decode
 * line. The two smaller handlers keep the method-name box in step with the variable name and the
 * "Make Method" checkbox.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace StringToByte
{
	/// <summary>
	///  This is a small utility to ease the task of
	///   taking a string (e.g. "This is a test. 字符串") and
	///   building a byte array of the resulting  in-code string representation.
	///   Such a byte array is very useful for storing your strings 
	///    in a binary way for localization of UI or a an Apps Content.
	///  It reads the text with the desired  string encoding and converts the bytes
	///   of the string into a brace delimited sequence of numbers with 0x indicating
	///   that the bytes are hexadecimal. Simply enter a string, check or uncheck 
	///   the Use Encoding of UTF-8 check box (verify that the result is correct
	///   based on the destination encoding!),click Make Byte Arrry buttom, and the 
	///   sample C# and VB code will be automatically generated in Tab Page of Source Code.
	/// </summary>
	public class StringToByte : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label label1;		
		private System.Windows.Forms.TextBox txtSrcString;
		private System.Windows.Forms.CheckBox chkUTF8;
		private System.Windows.Forms.Button btnAction;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtSrcVariable;
		private System.Windows.Forms.CheckBox chkMethod;
		private System.Windows.Forms.TextBox txtSrcMethod;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox txtDstArray;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox txtDstArray_VB;
		private System.Windows.Forms.CheckBox chkIsPrivate;

		///
		/// Clean up any resources being used
		///
		protected override void Dispose( bool disposing ) {
			// Only the explicit dispose path releases the component container; the base call runs
			// on both paths.
			if (disposing) { 
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Controls must exist before any handler runs, so construction does nothing but build
		/// them.
		/// </summary>
		public StringToByte() {
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			txtSrcString = new System.Windows.Forms.TextBox();
			chkUTF8 = new System.Windows.Forms.CheckBox();
			btnAction = new System.Windows.Forms.Button();
			label2 = new System.Windows.Forms.Label();
			txtSrcVariable = new System.Windows.Forms.TextBox();
			chkMethod = new System.Windows.Forms.CheckBox();
			txtSrcMethod = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			txtDstArray = new System.Windows.Forms.TextBox();
			tabPage2 = new System.Windows.Forms.TabPage();
			txtDstArray_VB = new System.Windows.Forms.TextBox();
			chkIsPrivate = new System.Windows.Forms.CheckBox();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 18);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(83, 12);
			label1.TabIndex = 0;
			label1.Text = "Source String";
			// 
			// txtSrcString
			// 
			txtSrcString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			txtSrcString.ImeMode = System.Windows.Forms.ImeMode.On;
			txtSrcString.Location = new System.Drawing.Point(110, 12);
			txtSrcString.Name = "txtSrcString";
			txtSrcString.Size = new System.Drawing.Size(564, 21);
			txtSrcString.TabIndex = 1;
			txtSrcString.Text = "English : This is test. ; Chinese : 这是一个测试";
			// 
			// chkUTF8
			// 
			chkUTF8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			chkUTF8.AutoSize = true;
			chkUTF8.Checked = true;
			chkUTF8.CheckState = System.Windows.Forms.CheckState.Checked;
			chkUTF8.Location = new System.Drawing.Point(680, 14);
			chkUTF8.Name = "chkUTF8";
			chkUTF8.Size = new System.Drawing.Size(120, 16);
			chkUTF8.TabIndex = 2;
			chkUTF8.Text = "EnCoding of UTF8";
			chkUTF8.UseVisualStyleBackColor = true;
			// 
			// btnAction
			// 
			btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			btnAction.Location = new System.Drawing.Point(588, 489);
			btnAction.Name = "btnAction";
			btnAction.Size = new System.Drawing.Size(212, 35);
			btnAction.TabIndex = 3;
			btnAction.Text = "Make Byte Arrry";
			btnAction.UseVisualStyleBackColor = true;
			btnAction.Click += new System.EventHandler(btnAction_Click);
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 46);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(95, 12);
			label2.TabIndex = 5;
			label2.Text = "Source Variable";
			// 
			// txtSrcVariable
			// 
			txtSrcVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			txtSrcVariable.Location = new System.Drawing.Point(110, 40);
			txtSrcVariable.Name = "txtSrcVariable";
			txtSrcVariable.Size = new System.Drawing.Size(177, 21);
			txtSrcVariable.TabIndex = 6;
			txtSrcVariable.Text = "mStrs";
			txtSrcVariable.TextChanged += new System.EventHandler(txtSrcVariable_TextChanged);
			// 
			// chkMethod
			// 
			chkMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			chkMethod.AutoSize = true;
			chkMethod.Checked = true;
			chkMethod.CheckState = System.Windows.Forms.CheckState.Checked;
			chkMethod.Location = new System.Drawing.Point(584, 42);
			chkMethod.Name = "chkMethod";
			chkMethod.Size = new System.Drawing.Size(90, 16);
			chkMethod.TabIndex = 7;
			chkMethod.Text = "Make Method";
			chkMethod.UseVisualStyleBackColor = true;
			chkMethod.CheckedChanged += new System.EventHandler(chkMethod_CheckedChanged);
			// 
			// txtSrcMethod
			// 
			txtSrcMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			txtSrcMethod.Location = new System.Drawing.Point(382, 39);
			txtSrcMethod.Name = "txtSrcMethod";
			txtSrcMethod.Size = new System.Drawing.Size(196, 21);
			txtSrcMethod.TabIndex = 9;
			txtSrcMethod.Text = "mGetString_mStrs";
			// 
			// label3
			// 
			label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(293, 45);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(83, 12);
			label3.TabIndex = 8;
			label3.Text = "Source Method";
			// 
			// tabControl1
			// 
			tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Location = new System.Drawing.Point(14, 67);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(786, 416);
			tabControl1.TabIndex = 10;
			// 
			// tabPage1
			// 
			tabPage1.Controls.Add(txtDstArray);
			tabPage1.Location = new System.Drawing.Point(4, 21);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(778, 391);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "C# Source Code";
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// txtDstArray
			// 
			txtDstArray.Dock = System.Windows.Forms.DockStyle.Fill;
			txtDstArray.Location = new System.Drawing.Point(3, 3);
			txtDstArray.Multiline = true;
			txtDstArray.Name = "txtDstArray";
			txtDstArray.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtDstArray.Size = new System.Drawing.Size(772, 385);
			txtDstArray.TabIndex = 6;
			// 
			// tabPage2
			// 
			tabPage2.Controls.Add(txtDstArray_VB);
			tabPage2.Location = new System.Drawing.Point(4, 21);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(778, 391);
			tabPage2.TabIndex = 1;
			tabPage2.Text = "VB.NET Source Code";
			tabPage2.UseVisualStyleBackColor = true;
			// 
			// txtDstArray_VB
			// 
			txtDstArray_VB.Dock = System.Windows.Forms.DockStyle.Fill;
			txtDstArray_VB.Location = new System.Drawing.Point(3, 3);
			txtDstArray_VB.Multiline = true;
			txtDstArray_VB.Name = "txtDstArray_VB";
			txtDstArray_VB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtDstArray_VB.Size = new System.Drawing.Size(772, 385);
			txtDstArray_VB.TabIndex = 7;
			// 
			// chkIsPrivate
			// 
			chkIsPrivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			chkIsPrivate.AutoSize = true;
			chkIsPrivate.Checked = true;
			chkIsPrivate.CheckState = System.Windows.Forms.CheckState.Checked;
			chkIsPrivate.Location = new System.Drawing.Point(680, 42);
			chkIsPrivate.Name = "chkIsPrivate";
			chkIsPrivate.Size = new System.Drawing.Size(96, 16);
			chkIsPrivate.TabIndex = 11;
			chkIsPrivate.Text = "Is Private ?";
			chkIsPrivate.UseVisualStyleBackColor = true;
			// 
			// StringToByte
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(812, 530);
			this.Controls.Add(chkIsPrivate);
			this.Controls.Add(tabControl1);
			this.Controls.Add(txtSrcMethod);
			this.Controls.Add(label3);
			this.Controls.Add(chkMethod);
			this.Controls.Add(txtSrcVariable);
			this.Controls.Add(label2);
			this.Controls.Add(btnAction);
			this.Controls.Add(chkUTF8);
			this.Controls.Add(txtSrcString);
			this.Controls.Add(label1);
			this.Name = "StringToByte";
			this.Text = "String to Byte";
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			tabPage2.ResumeLayout(false);
			tabPage2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Rebuilds both listings from scratch on each click, using the current checkbox states and
		/// the trimmed variable name.
		/// </summary>
		private void btnAction_Click(object sender, System.EventArgs e) {
			// An empty source string or variable name stops here, and both output boxes keep their
			// old text.
			if((txtSrcString.Text=="")||(txtSrcVariable.Text==""))
			{
				MessageBox.Show( "Please write a string to source TextBox .");
				return;
			}

			String mOutput="";
            String mOutput_VB="";
			String mTab="";
            String mPrivate="";
			byte[] bytes = null;
            
            if(chkIsPrivate.Checked){
                mPrivate="private";
            }else{
                mPrivate="public";
            }
            
			// With the wrapper on, every body line gets a four-space indent; without it, the
			// statements are emitted unindented and unwrapped.
			if(chkMethod.Checked)
			{
				mOutput= mPrivate+ " string " +txtSrcMethod.Text+"()\r\n{\r\n";                
				mOutput_VB= mPrivate+ " function " +txtSrcMethod.Text+"() as String\r\n\r\n";
				mTab="    ";
			}
                        
			// With ASCII, each character outside 0–127 is encoded as '?' (0x3f), so Chinese text
			// does not survive the round trip.
			if(chkUTF8.Checked)
			{
				bytes = Encoding.UTF8.GetBytes(txtSrcString.Text);
			}else
			{
				bytes = Encoding.ASCII.GetBytes(txtSrcString.Text);
			}

			// C# takes a length but VB's Dim takes an upper bound, so "abc" (3 bytes) gives
			// byte[3] in C# and Dim x(2) in VB.
			mOutput=    mOutput+mTab+ "byte[] " +txtSrcVariable.Text.Trim()+" = new byte["+bytes.Length.ToString()+"];\r\n";
			mOutput_VB= mOutput_VB+mTab+ "Dim " +txtSrcVariable.Text.Trim()+"("+(bytes.Length - 1).ToString()+") As Byte\r\n";
            
			for(int i=0;i<bytes.Length ; i++)
			{
				// Hex digits are lowercase with no padding, so byte 10 prints as 0xa and 'T' (84)
				// as 0x54; each Chinese character is three UTF-8 bytes.
				mOutput=   mOutput+mTab+txtSrcVariable.Text.Trim()+"["+i+ "]=0x"+ bytes[i].ToString("x")+";\r\n";
				mOutput_VB=mOutput_VB+mTab+txtSrcVariable.Text.Trim()+"("+i+ ")=&H"+ bytes[i].ToString("x")+"\r\n";
			}

			// The decode line names the same encoding used above, so the generated code reproduces
			// the encoded bytes as a string.
			if(chkUTF8.Checked)
			{
				mOutput=   mOutput     +"\r\n"+mTab+"string mString_"+txtSrcVariable.Text.Trim()+" = System.Text.Encoding.UTF8.GetString("+txtSrcVariable.Text.Trim()+");\r\n";
				mOutput_VB=mOutput_VB  +"\r\n"+mTab+"Dim mString_"+txtSrcVariable.Text.Trim()+" As String = System.Text.Encoding.UTF8.GetString("+txtSrcVariable.Text.Trim()+")\r\n";
            
			}else
			{
				mOutput=   mOutput     +"\r\n"+mTab+"string mString_"+txtSrcVariable.Text.Trim()+" = System.Text.Encoding.ASCII.GetString("+txtSrcVariable.Text.Trim()+");\r\n";
				mOutput_VB=mOutput_VB  +"\r\n"+mTab+"Dim mString_"+txtSrcVariable.Text.Trim()+" As String = System.Text.Encoding.ASCII.GetString("+txtSrcVariable.Text.Trim()+")\r\n";

			}

			// This closes the wrapper opened earlier and returns the decoded string.
			if(chkMethod.Checked)
			{
				mOutput=mOutput	+ mTab + "return mString_" + txtSrcVariable.Text.Trim() + ";\r\n";
				mOutput	+= "}\r\n";
			
				mOutput_VB=mOutput_VB + mTab + "return mString_" + txtSrcVariable.Text.Trim() + "\r\n\r\n";

				mOutput_VB += "End Function\r\n";
			}

			txtDstArray.Text=mOutput;
			txtDstArray_VB.Text=mOutput_VB;
		}

		/// <summary>
		/// The method-name box is editable only while a wrapper will be generated.
		/// </summary>
		private void chkMethod_CheckedChanged(object sender, System.EventArgs e) {
			txtSrcMethod.Enabled = chkMethod.Checked;		
		}

		/// <summary>
		/// Any hand edit to the method name is overwritten here, e.g. "mStrs" gives
		/// "mGetString_mStrs".
		/// </summary>
		private void txtSrcVariable_TextChanged(object sender, System.EventArgs e) {
			txtSrcMethod.Text = "mGetString_" + txtSrcVariable.Text;
		}
	}
}
