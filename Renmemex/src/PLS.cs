/*
 * Loads a language definition from an XML file under Form1.PATH, flattens its element tree into
 * numbered slots, and turns recognised element paths into static settings used to transliterate
 * text. openLangDefinition resets all shared static state and walks the document with XML_Extract.
 * XML_Extract numbers each node through cnt and hands each child to PLS_Parser. PLS_Parser stores
 * the child's path, text and attributes, then calls PXML_Parser, which matches paths such as
 * ":main:font" to set fonts, orientation, chunk length, the tt table and the class or mode lists.
 * PLS_Transtable reads tt, charlen and PLS_orient, so a definition must be loaded before it is
 * called.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic; // Generic: Dictionary<,>
using System.IO;
using System.Resources;

namespace Renmemex
{
	public class PLS
	{
		/// <summary>
		/// Width in characters of each chunk used for tt keys and for splitting input; reset to 1
		/// on each load and replaced by a charset length attribute.
		/// </summary>
		private static int charlen = 1;
		public static int lexicalMode = 1;

		public static string Idx;
		public static string Eng;
		public static string Frq;
		public static string Cls1;
		public static string Cls2;
		public static string Crc;
		public static string Hnt;
		public static string Fmt;

		public static string langua;
		private static string xml_text;
		/// <summary>
		/// Name of the last language loaded; openLangDefinition returns early when asked for the
		/// same one again.
		/// </summary>
		private static string xml_text_load;

		public static Dictionary<string,string> varx;
		/// <summary>
		/// Transliteration table from a charlen-wide chunk to its replacement text, filled from
		/// transtable tt elements.
		/// </summary>
		public static Dictionary<string,string> tt;

		/// <summary>
		/// Parallel lists indexed by node number: element path, inner text, and a colon-prefixed
		/// list of attribute names.
		/// </summary>
		public static ArrayList pxml_tag;
		public static ArrayList pxml_value;
		public static ArrayList pxml_attr;

		/// <summary>
		/// Attribute values keyed as node number plus ':' plus attribute name, e.g. "3:length".
		/// </summary>
		public static Dictionary <string,string> pxml_attr_s;
		/// <summary>
		/// Maps an element path to its node number; on a duplicate path the first number is kept.
		/// </summary>
		public static Dictionary <string,int> pxml_index;

		/// <summary>
		/// Next node number; starts at -1 per load so the root takes -1 and its descendants take 0,
		/// 1, 2 in visiting order.
		/// </summary>
		private static int cnt = 0;
		/// <summary>
		/// Number of the node whose XML_Extract call last returned, read by the caller right after
		/// that call to know which slot PLS_Parser should fill.
		/// </summary>
		private static int RegisterCnt = 0;

		public static List<string> ClassList1;
		public static List<string> LexicalModes;
		public static Dictionary<string,int> ClassStack;

		public static string PLS_font = "Times New Roman";
		public static string PLS_trans_font = "Times New Roman";
		public static int PLS_graphic_flag = 0;
		public static string PLS_graphic_dir = "";
		public static string PLS_orient;
		public static int PLS_mode2_flag = 0;

		static void PLS_class()
		{
		}

		public static string PLS_Transtable(string myText1)
		{

			string myTextFound = "";
			string myText;
			string myText2 = "";

			myText = myText1;

			// Eastern orientation reverses the whole input before chunking; e.g. "abc" with a→x,
			// b→y becomes "cba", c is dropped, giving "yx".
			if ( PLS_orient.Equals( "eastern" ) ) {
				char[] chars = myText.ToCharArray();
				Array.Reverse( chars );
				myText = new String( chars );
			}

			while( myText.Length > 0 )
			{
				// The final chunk may be shorter than charlen. Chunks with no tt entry are
				// dropped, so with charlen 1 and tt {a:x, b:y}, "abc" yields "xy".
				myTextFound = myText.Substring( 0, Math.Min( charlen, myText.Length ) );
				myText = myText.Remove( 0, myTextFound.Length );

				if ( tt.ContainsKey( myTextFound ) )
				{
					myTextFound = tt[ myTextFound ];
				}
				else
				{
					continue;
				}

				myText2 += myTextFound;
			}
			return myText2;
		}

		public static void openLangDefinition( string langua )
		{
			String line;

			String XMLLocation = Form1.PATH + "db/" + langua + ".xml";

			// The cache key is set at the end of a load, so a repeated call for the same language
			// keeps the current state.
			if ( xml_text_load == langua ) {
				return;
			}

			// Language independent initialization of Strata
			PLS_graphic_flag = 0;
			PLS_mode2_flag = 0;
			PLS_font = "Times New Roman";
			PLS_trans_font = "Times New Roman";
			PLS_orient = "western";
			charlen = 1;

			FileInfo f = new FileInfo( XMLLocation );

			// Fresh collections discard everything from the previous language so entries never mix
			// across loads.
			varx = new Dictionary<string,string>();
			tt = new Dictionary<string,string>();
			pxml_tag = new ArrayList();
			pxml_value = new ArrayList();
			pxml_attr = new ArrayList();
			pxml_attr_s = new Dictionary<string,string>();
			pxml_index = new Dictionary<string,int>();

			ClassList1 = new List<string>();
			LexicalModes = new List<string>();
			ClassStack = new Dictionary<string,int>();

// Reading XML file

			StreamReader FileContents = f.OpenText();
			xml_text="";

			while ( ( line = FileContents.ReadLine() ) != null )
			{
				// Lines are joined without newlines; LoadXml below parses the joined string.
				xml_text += line;
			}

			FileContents.Close();

			if ( Form1.DEBUG >= 1 ) {
				Console.WriteLine("{0} {1}", langua, xml_text);
			}

			XmlDocument doc = new XmlDocument();
			// With no resolver, external entities and DTDs are not fetched.
			doc.XmlResolver = null;
			doc.LoadXml( xml_text );

			XmlNode node = doc.DocumentElement;

			cnt = -1;

			// An exception escaping the walk is swallowed; settings parsed before it stay in place
			// and the language is still marked loaded.
			try {
				XML_Extract( "",node );
			} catch {
				if ( Form1.DEBUG >= 1 ) {
					Console.WriteLine("WARNING: XML EXCEPTION CAUGHT");
				}
			}
			xml_text_load = langua;

			if ( Form1.DEBUG >= 1 ) {
				Console.WriteLine("XML_EXTRACT font: " + PLS_font);
				Console.WriteLine("XML_EXTRACT orient: " + PLS_orient);
				Console.WriteLine("XML_EXTRACT PLS_graphic_flag: " + PLS_graphic_flag );
			}
		}

		/// <summary>
		/// Walks one node and its children depth first, taking the next number from cnt and
		/// appending a slot for it. A text node, a node with no children, or one whose first child
		/// is text stops here, leaving its number in RegisterCnt. Otherwise each child is walked
		/// and then passed to PLS_Parser under the path built here. Every call that completes
		/// returns false, so each element child is parsed, containers included, with InnerText
		/// joining all nested text.
		/// </summary>
		static bool XML_Extract( String GrandParent, XmlNode aNode )
		{
			int myCnt = cnt++;
			bool Status;
			String _SubNodeName;
			String _GrandParent;
			String nodeName = aNode.Name;

			// The slot is appended before any child is numbered, so the lists always hold one more
			// entry than the highest number handed out and pxml lists indexed by myCnt stay in
			// range.
			AddPxmlElement();

			XmlAttributeCollection attributes = aNode.Attributes;

			foreach (XmlAttribute attr in attributes)
			{
				if (attr.Name.Equals("id") == true)
				{
					// An id attribute becomes part of the path, e.g. <class id="a"> under main
					// gives ":main:class(a)".
					nodeName = nodeName + '(' + attr.Value + ')';
				}
			}

			if ( nodeName.Equals("#text") == true )
			{
				RegisterCnt = myCnt;
				return false;
			}

			_GrandParent = GrandParent + ":" + nodeName;

			aNode = aNode.FirstChild;

			if ( aNode == null )
			{
				RegisterCnt = myCnt;
				return false;
			}

			_SubNodeName = aNode.Name;

			if ( _SubNodeName.Equals("#text") == true )
			{
				RegisterCnt = myCnt;
				return false;
			}

			try {
				Status = XML_Extract( _GrandParent, aNode );
			} catch {
				Status = false;
			}

			// RegisterCnt now holds the child's number, set just before the child's call returned.
			if ( Status != true )
			{
				PLS_Parser( _GrandParent, RegisterCnt, aNode );
			}

			while(true)
			{
				aNode = aNode.NextSibling;
				if ( aNode == null ) {
					RegisterCnt = myCnt;
					return false;
				}
				_SubNodeName = aNode.Name;
				try {
					Status = XML_Extract( _GrandParent, aNode );
				} catch {
					Status = false;
				}
				if ( Status != true ) {
					PLS_Parser( _GrandParent, RegisterCnt, aNode);
				}
				if ( aNode == null ) {
					break;
				}
			}
			return true;
		}

		static void AddPxmlElement() {
			pxml_tag.Add("");
			pxml_value.Add("");
			pxml_attr.Add("");
		}

		/// <summary>
		/// Records one element in its slot: full path with an id suffix, inner text and each
		/// attribute, then lets PXML_Parser act on it.
		/// </summary>
		static void PLS_Parser( String Parent, int MyCnt, XmlNode cnode ) {

			String attrList = "";
			String myName;
			String myText;

			myName = Parent + ":" + cnode.Name;
			myText = cnode.InnerText;

			RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Compiled;

			if ( Form1.DEBUG >= 1 ) {
				Console.WriteLine( "PLS_PARSER[{0}] Proc: {1}", MyCnt, cnode.Name );
			}

			XmlAttributeCollection attributes = cnode.Attributes;

			foreach (XmlAttribute attr in attributes)
			{
				Regex r = new Regex(@"\)$", options );
				Match m = r.Match(myName);

				// The \)$ test stops a second id suffix once the path already ends in ')'.
				if (attr.Name.Equals("id") == true && ( !m.Success ))
				{
					myName = myName + '(' + attr.Value + ')';
				}
			}


			if ( Form1.DEBUG >= 1 ) {
				Console.WriteLine( "Count: " + MyCnt );
				Console.WriteLine( "Inner Name: " + myName );
				Console.WriteLine( "Parent: " + cnode.Name );
				foreach ( XmlAttribute attr in attributes )
				{
					Console.WriteLine( "Inner Attr: {0}={1}", attr.Name, attr.Value );
				}
				Console.WriteLine( "Inner Text: " + myText );
			}
			pxml_tag[ MyCnt ] = myName;
			pxml_value[ MyCnt ] = myText;

			try {
				pxml_index.Add( myName, MyCnt );
			} catch(Exception ex) {
				if ( Form1.DEBUG >= 1 ) {
					Console.WriteLine("Caught Exception: {0} {1}", myName, ex );
				}
			}

			foreach (XmlAttribute attr in attributes)
			{
				if ( Form1.DEBUG >= 1 ) {
					Console.WriteLine( "Inner Attr: {0}={1}", attr.Name, attr.Value );
				}
				attrList = attrList + ":" + attr.Name;
				// Add throws on a repeated key, but the number prefix keeps keys distinct across
				// slots.
				pxml_attr_s.Add( MyCnt.ToString() + ":" + attr.Name, attr.Value );
			}
			pxml_attr[ MyCnt ] = attrList;
			PXML_Parser( MyCnt );
			if ( Form1.DEBUG >= 1 ) {
				Console.WriteLine("PLS_NAME {0} {1}", myName, MyCnt);
			}
		}

		static void PXML_Parser( int localCnt ) {
			int kind = 0;
			String mylst;
			String set;
			String[] pvars;
			String[] modes;
			int strlen1;

			// Only exact paths under a root named main are matched; a path carrying an id suffix
			// matches none of them.
			string tag = (string)pxml_tag[ localCnt ];

			if ( tag.Equals( ":main:font" ) == true ) {
				kind = 1;
			}
			if ( tag.Equals( ":main:charset" ) == true ) {
				kind = 2;
			}
			if ( tag.Equals( ":main:transtable:tt" ) == true ) {
				kind = 3;
			}
			if ( tag.Equals( ":main:classlist1" ) == true ) {
				kind = 4;
			}
			if ( tag.Equals( ":main:DisableMode2" ) == true ) {
				kind = 5;
			}
			if ( tag.Equals( ":main:class" ) == true ) {
				kind = 7;
			}
			if ( tag.Equals( ":main:orient" ) == true ) {
				kind = 8;
			}
			if ( tag.Equals( ":main:transfont" ) == true ) {
				kind = 9;
			}
			if ( tag.Equals( ":main:graphic" ) == true ) {
				kind = 10;
			}
			if ( tag.Equals( ":main:modes" ) == true ) {
				kind = 11;
			}
			switch ( kind) {
				case 1:
					PLS_font = (string)pxml_value[ localCnt ];
					break;
				case 2:
					// charlen changes here in document order, so a charset element must come
					// before the tt entries it should govern.
					string Attr = pxml_attr_s[ localCnt.ToString() + ":length" ];
					charlen = Int32.Parse( Attr );
					break;
				case 3:
					set = pxml_attr_s[ localCnt.ToString() + ":set" ];
					// Each charlen-wide piece of the set attribute maps to the element's text;
					// with charlen 2, set "abcd" and text "X" gives ab→X and cd→X. A set whose
					// length is not a multiple of charlen makes Substring throw, and a repeated
					// piece makes Add throw.
					while( set.Length > 0 )
					{
						string myTextFound = set.Substring( 0, charlen );
						set = set.Remove( 0, charlen );
						tt.Add( myTextFound, (string)pxml_value[ localCnt ] );
					}
					break;
				case 4:
					String myvalue = (string)pxml_value[ localCnt ];
					if ( Form1.DEBUG >= 1 ) {
						Console.WriteLine("STRATA: ClassList1 = {0}",myvalue );
					}
					// Split keeps empty and space-padded pieces as they are.
					pvars = myvalue.Split( new Char [] { ',' } );
					foreach ( string written in pvars )
					{
						ClassList1.Add( written );
					}
					break;
				case 5:
					PLS_mode2_flag = 1;
					break;
				case 7:
					String myId =  pxml_attr_s[ localCnt + ":id" ];
					ClassStack.Add( myId, localCnt );
					break;
				case 8:
					PLS_orient = (string)pxml_value[ localCnt ];
					break;
				case 9:
					PLS_trans_font = (string)pxml_value[ localCnt ];
					if ( Form1.DEBUG >= 1 ) {
						Console.WriteLine("STRATA: PLS_trans_font = {0}", PLS_trans_font);
					}
					break;
				case 10:
					PLS_graphic_flag = 1;
					PLS_graphic_dir = (string)pxml_value[ localCnt ];
					break;
				case 11:
					mylst = (string)pxml_value[ localCnt ];
					// Split returns at least one piece, even for an empty string.
					modes = mylst.Split( new Char [] { ',' });
					strlen1 = modes.Length;
					if ( strlen1 == 0 ) {
						LexicalModes.Add( mylst );
					} else {
						if ( Form1.DEBUG >= 1 ) {
							Console.WriteLine("STRATA: LexicalModes = {0}",mylst );
						}
						foreach ( string written in modes )
						{
							LexicalModes.Add( written );
						}
					}
					break;
			}
		}

		public static void ShowXML()
		{
			// Covers every number handed to a non-root node; output appears only when debugging is
			// on.
			for ( int i = 0; i < cnt; i++ ) {
				if ( Form1.DEBUG >= 1 ) {
                    Console.WriteLine("ShowXMLA: {0} => {1}", i.ToString(), pxml_tag[ i] );
                    Console.WriteLine("        : {0} => {1}", pxml_value[ i], pxml_attr[ i] );
                }
            }
		}

	}
}
