/*
 * Main window: lists the entries of the loaded database and shows the one on the selected line in
 * a row of text boxes. From there it saves the typed frequency and lesson, deletes the entry, and
 * runs the answer test that counts right and wrong replies per entry. The Edit Database and Add
 * Entry windows run on threads of their own with their own message loops; ProgressBarStart,
 * ProgressBarStop and Refill let them update this window by queuing work onto its thread through
 * Post. Toolkit holds the entry tables: wordList gives the line order, Lst maps a line's key to
 * the record number that indexes the field tables, and rLst maps a record number back to its key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Renmemex {
	public partial class Form1 : Form {
		public static String PATH = Path.GetDirectoryName( typeof(Form1).Assembly.Location ) + "/";
		/// <summary>
		/// 0 or 1, set by the checkDump box.
		/// </summary>
		public static int DEBUG = 0;
		public static String language = "latin";
		public static Form6 F6;
		public static Form7 F7;
		public static Form13 F13;
		static Form1 main;			// the main window, for the calls of the other windows' threads
		int shown = 0;				// line of lister whose entry is shown
		int tested = -1;			// entry under test
		/// <summary>
		/// Counts processTimer ticks since ProgressBarStart set it to zero; shown in the status
		/// text.
		/// </summary>
		int loadSeconds;

		public Form1() {
			InitializeComponent();
			main = this;
		}

		/*
		 * The nine fields of an entry, in the order of Toolkit.saveTemp
		 */
		public static String[] Entry( int p ) {
			return new String[] { Toolkit.Srl[p], Toolkit.Idx[p], Toolkit.Eng[p], Toolkit.Frq[p], Toolkit.Cls1[p],
				Toolkit.Cls2[p], Toolkit.Crc[p], Toolkit.Hnt[p], Toolkit.Fmt[p] };
		}

		/// <summary>
		/// Queues job onto the main window's thread without waiting, so callers on other threads
		/// never touch its controls directly; the job is dropped when the main window has no
		/// handle.
		/// </summary>
		static void Post( MethodInvoker job ) {
			if( main != null && main.IsHandleCreated ) {
				main.BeginInvoke( job );
			}
		}

		/*
		 * Called by Form6's constructor, on its thread
		 */
		public static void ProgressBarStart() {
			Post( delegate {
				main.loadSeconds = 0;
				main.AppStatus.Text = "Loading the Edit Database window";
				main.processTimer.Start();
			} );
		}

		/// <summary>
		/// Stops the load timer and does the refill that FillLister postponed while the load ran.
		/// </summary>
		public static void ProgressBarStop() {
			Post( delegate {
				main.processTimer.Stop();
				main.AppStatus.Text = "Edit Database window loaded";
				main.FillLister();
			} );
		}

		/*
		 * Refills the main window's list after another window changed entries
		 */
		public static void Refill() {
			Post( delegate { main.FillLister(); } );
		}

		/// <summary>
		/// Entry point of the Add Entry window's thread: Application.Run gives that window a
		/// message loop of its own, lasting until it closes.
		/// </summary>
		public static void RunForm8() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );
			Application.Run( new Form8() );
		}

		/// <summary>
		/// F6 is set before the loop starts, so code waiting for a new Form6 sees it as soon as it
		/// is built.
		/// </summary>
		static void RunForm6() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );
			F6 = new Form6();
			Application.Run( F6 );
		}

		/*
		 * Opens the Edit Database window, closing (regenerating) one that is open
		 */
		public static void OpenForm6() {
			if( F6 != null && !F6.IsDisposed ) {
				// Close must run on the thread that owns F6, hence Invoke; any failure, such as
				// the window being torn down meanwhile, is ignored and a new window opens anyway.
				try { F6.Invoke( new MethodInvoker( F6.Close ) ); } catch { }
			}
			// Each call starts a fresh thread; the old F6 reference stays until RunForm6 replaces
			// it.
			new Thread( new ThreadStart( RunForm6 ) ).Start();
		}

		/// <summary>
		/// Called at load and after a deletion or a change of language or textbook; the font of the
		/// test label follows PLS.PLS_font at its current size.
		/// </summary>
		void Reload() {
			Toolkit.DbLoadData( language );
			lbTester.Font = new Font( PLS.PLS_font, lbTester.Font.Size );
			FillLister();
		}

		void FillLister() {
			if( Toolkit.FLAG_DB_OPEN ) {
				return;				// a load is under way on another window's thread, and refills when it ends
			}
			// A refill can reorder or remove lines, so the test is cleared: no entry is under test
			// until the next cycle or double-click.
			lbTester.Text = "   ";
			tested = -1;
			lister.Items.Clear();
			foreach( String key in Toolkit.wordList ) {
				// Each line shows the index word of the record its key maps to, in wordList order.
				lister.Items.Add( Toolkit.Idx[Toolkit.Lst[key]] );
			}
			// shown is kept across refills and clamped to the last line, so deleting the last
			// entry shows the new last one; with an empty list nothing is shown and the boxes keep
			// their text.
			if( lister.Items.Count > 0 ) {
				ShowLine( Math.Min( shown, lister.Items.Count - 1 ) );
			}
		}

		void ShowLine( int line ) {
			shown = line;
			// Changing the selection raises SelectedIndexChanged, which calls back here; once
			// exactly this line is selected the selection is left alone, which ends that loop.
			if( lister.SelectedIndices.Count != 1 || lister.SelectedIndex != line ) {
				lister.ClearSelected();
				lister.SetSelected( line, true );
			}
			String[] entry = Entry( Toolkit.Lst[Toolkit.wordList[line]] );
			// Box order follows the nine fields of Entry, so edClass0 gets Cls1, edLesson gets
			// Cls2 and edClass1 gets the counters.
			TextBox[] boxes = { edSerial, edIndex, edEngine, inpFreq, edClass0, edLesson, edClass1, edHint, edFmt };
			for( int i = 0; i < boxes.Length; i++ ) {
				boxes[i].Text = entry[i];
			}
			edProfile.Text = Toolkit.tb;
		}

		/// <summary>
		/// Only records which entry is under test; the answer typed is judged by the next
		/// NextCykleClick.
		/// </summary>
		void PutUnderTest( int p ) {
			tested = p;
			lbTester.Text = Toolkit.Idx[p];
			inpText.Text = "";
		}

		/*
		 * Lets the user pick one of items; null where the choice is cancelled
		 */
		static String Choose( String title, String[] items, String current ) {
			using( Form dialog = new Form() ) {
				ListBox choices = new ListBox();
				Button ok = new Button();
				choices.Items.AddRange( items );
				choices.SelectedItem = current;
				choices.SetBounds( 8, 8, 200, 120 );
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds( 133, 136, 75, 24 );
				dialog.Text = title;
				dialog.ClientSize = new Size( 216, 168 );
				dialog.Controls.Add( choices );
				dialog.Controls.Add( ok );
				dialog.AcceptButton = ok;
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				// Closing the dialog by its border returns Cancel, and when current is not among
				// items nothing is selected, so both give null.
				if( dialog.ShowDialog() != DialogResult.OK || choices.SelectedItem == null ) {
					return null;
				}
				return (String)choices.SelectedItem;
			}
		}

		void Form1Load( object sender, EventArgs e ) {
			Reload();
		}

		void ListerSelectedIndexChanged( object sender, EventArgs e ) {
			// With several lines selected, the one that differs from shown wins, so a click that
			// adds to the selection moves to the new line, and ShowLine then leaves it selected
			// alone.
			int line = lister.SelectedIndex;
			foreach( int i in lister.SelectedIndices ) {
				if( i != shown ) {
					line = i;
				}
			}
			if( line >= 0 ) {
				ShowLine( line );
			}
		}

		void GoPreviousButtonClick( object sender, EventArgs e ) {
			if( shown > 0 ) {
				ShowLine( shown - 1 );
			}
		}

		void GoNextButtonClick( object sender, EventArgs e ) {
			if( shown < lister.Items.Count - 1 ) {
				ShowLine( shown + 1 );
			}
		}

		void FileSaveButtonClick( object sender, EventArgs e ) {
			if( lister.Items.Count == 0 ) {
				return;
			}
			int p = Toolkit.Lst[Toolkit.wordList[shown]];
			// Only frequency and lesson come from the boxes; the other seven fields are the stored
			// ones, so edits to the other boxes are not saved.
			Entry( p ).CopyTo( Toolkit.saveTemp, 0 );
			Toolkit.saveTemp[3] = inpFreq.Text;
			Toolkit.saveTemp[5] = edLesson.Text;
			// saveIndex names the existing record to overwrite.
			Toolkit.saveIndex = p;
			Toolkit.SaveEntry();
		}

		void AddButtonClick( object sender, EventArgs e ) {
			Form8.RegenerateFlag = false;
			new Thread( new ThreadStart( RunForm8 ) ).Start();
		}

		void DeleteItemButtonClick( object sender, EventArgs e ) {
			if( lister.Items.Count == 0 ) {
				return;
			}
			int p = Toolkit.Lst[Toolkit.wordList[shown]];
			// DelEntry takes the serial and index word from saveTemp; the reload rebuilds the
			// list, and FillLister clamps shown to the shorter list.
			Toolkit.saveTemp[0] = Toolkit.Srl[p];
			Toolkit.saveTemp[1] = Toolkit.Idx[p];
			Toolkit.DelEntry();
			Reload();
		}

		/*
		 * Test: counts the answer to the entry under test, then puts the next active entry under test
		 */
		void NextCykleClick( object sender, EventArgs e ) {
			int line = -1;
			if( tested >= 0 ) {
				String[] crc = Toolkit.Crc[tested].Split( ':' );
				// Side 0 counts right answers and side 1 wrong ones; surrounding spaces are
				// ignored but case is not.
				int side = inpText.Text.Trim().Equals( Toolkit.Eng[tested].Trim() ) ? 0 : 1;
				String[] counters = crc[side].Split( ',' );
				// Counter number lexicalMode of that side goes up by one; with mode 1 and a wrong
				// answer, 03,01,00:01,00,00:0 becomes 03,01,00:2,00,00:0 here, which the tests
				// read back from the file as 03,01,00:02,00,00:0.
				counters[PLS.lexicalMode - 1] = ( int.Parse( counters[PLS.lexicalMode - 1] ) + 1 ).ToString();
				crc[side] = String.Join( ",", counters );
				Toolkit.Crc[tested] = String.Join( ":", crc );
				// DbSaveData gets the updated fields through saveTemp; ShowLine then refreshes the
				// boxes in case the shown line is the tested one.
				Entry( tested ).CopyTo( Toolkit.saveTemp, 0 );
				Toolkit.DbSaveData( tested );
				edCorrect.Text = Toolkit.Eng[tested];
				ShowLine( shown );
				line = Toolkit.wordList.IndexOf( Toolkit.rLst[tested] );
			}
			int count = Toolkit.wordList.Count;
			for( int i = 1; i <= count; i++ ) {
				int p = Toolkit.Lst[Toolkit.wordList[( line + i ) % count]];
				if( Toolkit.Crc[p].Split( ':' )[2].Equals( "0" ) ) {
					PutUnderTest( p );
					return;
				}
			}
		}

		void ListerDoubleClick( object sender, EventArgs e ) {
			if( lister.Items.Count > 0 ) {
				// Puts the shown line's entry under test, in place of the one the cycle chose.
				PutUnderTest( Toolkit.Lst[Toolkit.wordList[shown]] );
			}
		}

		void lbTesterClick( object sender, EventArgs e ) {
			if( tested >= 0 ) {
				AppStatus.Text = Toolkit.Hnt[tested];
			}
		}

		void CheckDumpCheckedChanged( object sender, EventArgs e ) {
			DEBUG = checkDump.Checked ? 1 : 0;
		}

		void CloseAppClick( object sender, EventArgs e ) {
			// The open windows are copied first because closing changes Application.OpenForms, and
			// each Close is queued onto its own window's thread, as the Edit Database and Add
			// Entry windows run on other threads.
			foreach( Form window in new ArrayList( Application.OpenForms ) ) {
				window.BeginInvoke( new MethodInvoker( window.Close ) );
			}
		}

		void SetOptionsToolStripMenuParametersClick( object sender, EventArgs e ) {
			OpenForm6();
		}

		void SetColorToolStripMenuParametersClick( object sender, EventArgs e ) {
			using( ColorDialog dialog = new ColorDialog() ) {
				if( dialog.ShowDialog() == DialogResult.OK ) {
					BackColor = dialog.Color;
				}
			}
		}

		void SetFontToolStripMenuParametersClick( object sender, EventArgs e ) {
			using( FontDialog dialog = new FontDialog() ) {
				if( dialog.ShowDialog() == DialogResult.OK ) {
					// Only the font name is kept; the label keeps its size.
					PLS.PLS_font = dialog.Font.Name;
					lbTester.Font = new Font( PLS.PLS_font, lbTester.Font.Size );
				}
			}
		}

		void SetPreferencesToolStripMenuParametersClick( object sender, EventArgs e ) {
			// Textbook names are the comma-separated first line of textbook_list.txt in the
			// language's folder.
			String[] books = File.ReadAllLines( PATH + "db/" + language + "/textbook_list.txt" )[0].Split( ',' );
			String choice = Choose( "Textbook", books, Toolkit.tb );
			if( choice != null ) {
				Toolkit.tb = choice;
				Reload();
			}
		}

		void LanguageToolStripMenuParametersClick( object sender, EventArgs e ) {
			List<String> languages = new List<String>();
			// Each .xml file in db is offered as a language under its file name without extension.
			foreach( String file in Directory.GetFiles( PATH + "db", "*.xml" ) ) {
				languages.Add( Path.GetFileNameWithoutExtension( file ) );
			}
			languages.Sort();
			String choice = Choose( "Language", languages.ToArray(), language );
			if( choice != null ) {
				language = choice;
				Reload();
			}
		}

		void ProcessTimerTick( object sender, EventArgs e ) {
			loadSeconds++;
			AppStatus.Text = "Loading the Edit Database window: " + loadSeconds + " s";
		}
	}
}
