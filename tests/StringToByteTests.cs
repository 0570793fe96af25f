/*
 * These tests drive the StringToByte form through its named controls, as a user would, and check
 * the C# and VB code it writes out. xUnit creates a fresh test instance for each test, so each
 * test gets its own shown form. Make sets the source text and clicks the action button. Parallel
 * runs are switched off because the tests share process-wide WinForms state such as
 * Application.OpenForms.
 */
using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StringToByte.Tests
{
	public class StringToByteTests : IDisposable
	{
		private StringToByte mForm = new StringToByte();

		public StringToByteTests() {
			mForm.Show();
		}

		public void Dispose() {
			mForm.Dispose();
		}

		private T Find<T>(string name) where T : Control {
			// Searches child controls recursively and takes the first match, so indexing the
			// result throws if no control has that name.
			return (T)mForm.Controls.Find(name, true)[0];
		}

		private void Make(string text) {
			Find<TextBox>("txtSrcString").Text = text;
			Find<Button>("btnAction").PerformClick();
		}

		private string CSharp { get { return Find<TextBox>("txtDstArray").Text; } }
		private string VB { get { return Find<TextBox>("txtDstArray_VB").Text; } }

		[Fact]
		public void MakesPrivateUtf8MethodInBothLanguages() {
			Make("Hé");
			// UTF-8 turns "Hé" into three bytes (0x48, then 0xc3 0xa9 for é), and VB declares the
			// upper bound, so three bytes become mStrs(2).
			Assert.Equal("private string mGetString_mStrs()\r\n{\r\n"
				+ "    byte[] mStrs = new byte[3];\r\n"
				+ "    mStrs[0]=0x48;\r\n    mStrs[1]=0xc3;\r\n    mStrs[2]=0xa9;\r\n\r\n"
				+ "    string mString_mStrs = System.Text.Encoding.UTF8.GetString(mStrs);\r\n"
				+ "    return mString_mStrs;\r\n}\r\n", CSharp);
			Assert.Equal("private function mGetString_mStrs() as String\r\n\r\n"
				+ "    Dim mStrs(2) As Byte\r\n"
				+ "    mStrs(0)=&H48\r\n    mStrs(1)=&Hc3\r\n    mStrs(2)=&Ha9\r\n\r\n"
				+ "    Dim mString_mStrs As String = System.Text.Encoding.UTF8.GetString(mStrs)\r\n"
				+ "    return mString_mStrs\r\n\r\nEnd Function\r\n", VB);
		}

		[Fact]
		public void AsciiTurnsNonAsciiIntoQuestionMarkAndDecodesWithAscii() {
			Find<CheckBox>("chkUTF8").Checked = false;
			Make("Hé");
			Assert.Contains("byte[] mStrs = new byte[2];", CSharp);
			// ASCII encoding replaces é with '?' (0x3f), so the array holds two bytes instead of
			// three.
			Assert.Contains("mStrs[1]=0x3f;", CSharp);
			Assert.Contains("string mString_mStrs = System.Text.Encoding.ASCII.GetString(mStrs);", CSharp);
			Assert.Contains("mStrs(1)=&H3f", VB);
			Assert.Contains("Dim mString_mStrs As String = System.Text.Encoding.ASCII.GetString(mStrs)", VB);
		}

		[Fact]
		public void WrapperFollowsMakeMethodAndIsPrivate() {
			Find<CheckBox>("chkMethod").Checked = false;
			Make("A");
			// Without a method, the lines come out unindented and with no wrapper.
			Assert.Equal("byte[] mStrs = new byte[1];\r\nmStrs[0]=0x41;\r\n\r\n"
				+ "string mString_mStrs = System.Text.Encoding.UTF8.GetString(mStrs);\r\n", CSharp);
			Assert.Equal("Dim mStrs(0) As Byte\r\nmStrs(0)=&H41\r\n\r\n"
				+ "Dim mString_mStrs As String = System.Text.Encoding.UTF8.GetString(mStrs)\r\n", VB);

			Find<CheckBox>("chkMethod").Checked = true;
			Find<CheckBox>("chkIsPrivate").Checked = false;
			Make("A");
			Assert.StartsWith("public string mGetString_mStrs()\r\n", CSharp);
			Assert.StartsWith("public function mGetString_mStrs() as String\r\n", VB);
		}

		[Fact]
		public void EmptyStringOrVariableShowsMessageAndKeepsOutput() {
			Make("A");
			string mCSharp = CSharp, mVB = VB;
			int mBoxes = 0;
			// A message box blocks the click, but this timer still ticks inside its modal loop,
			// closing and counting any open form other than mForm.
			Timer mTimer = new Timer { Interval = 200 };
			mTimer.Tick += (sender, e) => {
				foreach (Form mOpen in Application.OpenForms) {
					if (mOpen != mForm) {
						mBoxes++;
						mOpen.Close();
						return;
					}
				}
			};
			mTimer.Start();

			Make("");
			Assert.Equal(1, mBoxes);
			// An empty variable name also blocks generation, even when the source text is not
			// empty.
			Find<TextBox>("txtSrcVariable").Text = "";
			Make("B");
			Assert.Equal(2, mBoxes);
			mTimer.Stop();
			// Failed attempts leave the output from "A" unchanged.
			Assert.Equal(mCSharp, CSharp);
			Assert.Equal(mVB, VB);
		}

		[Fact]
		public void MakeMethodEnablesSourceMethod() {
			Find<CheckBox>("chkMethod").Checked = false;
			Assert.False(Find<TextBox>("txtSrcMethod").Enabled);
			Find<CheckBox>("chkMethod").Checked = true;
			Assert.True(Find<TextBox>("txtSrcMethod").Enabled);
		}

		[Fact]
		public void SourceVariableNamesSourceMethod() {
			Find<TextBox>("txtSrcVariable").Text = "abc";
			// The method name is mGetString_ plus the variable name, and it follows each change to
			// the variable text.
			Assert.Equal("mGetString_abc", Find<TextBox>("txtSrcMethod").Text);
		}
	}
}
