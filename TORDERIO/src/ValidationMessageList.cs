using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TORDERIO.Validation;

namespace TORDERIO
{
	/// <summary>
	/// Hosts validation messages keyed by group, at most one per group, and renders them into the
	/// HTML template whenever the set or the units change.
	/// </summary>
	public class ValidationMessageList : WebBrowser, IUnitConvertable, IEnumerable<KeyValuePair<string, ValidationMessage>>
	{
		private const string START_REPEAT = "{{repeat}}";
		private const string END_REPEAT = "{{/repeat}}";

		// Minimum time between when a new message is ADDED and the when the user is considered to have had a chance to see it.
		private static readonly TimeSpan MinTimeNewMessageMustBeVisibleBeforeUserIsConsideredToHaveHadAChanceToNoticeIt = TimeSpan.FromSeconds( 30.0 );

		// Use this reg ex to aid the process of pulling {{ }} delimited tokens out of the .html template file.
		// Can't just use Split with a Func because we need to preserve all the other data in .html file in the correct order
		private static readonly Regex Tokenizer = new Regex( "{{.+?}}" );

		private MeasurementUnits _units;

		private bool _suspendAutomaticHtmlUpdates;
		private bool _changesMadeWhileSuspended;

		/// <summary>
		/// Keyed by message group; adding a message for a group replaces the existing one.
		/// </summary>
		private readonly Dictionary<string, ValidationMessage> messages = new Dictionary<string, ValidationMessage>();

        private DateTime lastAddOfNewValidation = default(DateTime);

		public ValidationMessageList()
		{
			Init();
		}

		private void Init()
		{
			DocumentCompleted += OnDocumentCompleted;

			IsWebBrowserContextMenuEnabled = false;
			AllowWebBrowserDrop = false;

			Dock = DockStyle.Bottom;
		}

		/// <summary>
		/// Each render writes new spans, so handlers are wired again on every completed document,
		/// and only spans in the loaded document get them.
		/// </summary>
		private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs webBrowserDocumentCompletedEventArgs)
		{
			foreach( HtmlElement subElem in Document.GetElementsByTagName( "span" ) )
			{
				subElem.Click += SpanOnClick;
				subElem.MouseOver += SpanOnMouseOver;
				subElem.MouseLeave += SpanOnMouseLeave;
			}
		}

        /// <summary>
        /// Span ids are the part UIDs written by ToString, so the id maps back to the part that
        /// produced the span; null when no current message holds it.
        /// </summary>
        private Part FindPart(object sender)
		{
			var element = sender as HtmlElement;
			return messages
				.Values
				.SelectMany( v => v )
				.FirstOrDefault( p => p.UID == element.Id );
		}

        private void SpanOnClick(object sender, HtmlElementEventArgs htmlElementEventArgs)
		{
			Part part = FindPart( sender );

			if( part != null )
				part.OnClick( sender, htmlElementEventArgs );
		}

        private void SpanOnMouseOver(object sender, HtmlElementEventArgs htmlElementEventArgs)
		{
			Part part = FindPart( sender );

			if( part != null )
				part.OnMouseOver( sender, htmlElementEventArgs );
		}

        private void SpanOnMouseLeave(object sender, HtmlElementEventArgs htmlElementEventArgs)
		{
			Part part = FindPart( sender );

			if( part != null )
				part.OnMouseLeave( sender, htmlElementEventArgs );
		}

		/// <summary>
		/// Only Error and above count as blocking; a warning holds the form only while it is new.
		/// </summary>
		public bool HasBlocker()
		{
			return messages.Any( m => m.Value.Severity > ValidationSeverity.Warning );
		}

		/// <summary>
		/// True while blocked, while a resume flushes held changes, or for MinValidationDisplayTime
		/// after the last new message, so a message shown just before closing is still seen.
		/// </summary>
		public bool RequiresUserAttention()
		{
			if( HasBlocker() )
				return true;

			// A last-add time in the future, such as after a clock change, is pulled back to now
			// and counts as needing attention.
			if( DateTime.UtcNow < lastAddOfNewValidation )
			{
				lastAddOfNewValidation = DateTime.UtcNow;
				return true;
			}

			// Resuming here flushes changes held while suspended; when it had changes, the
			// restamped add time means the user has not seen them yet.
			if( _suspendAutomaticHtmlUpdates && ResumeAutomaticHtmlUpdates() )
				return true;

			return DateTime.UtcNow < lastAddOfNewValidation + Properties.Settings.Default.MinValidationDisplayTime;
		}

		public void SetUnits(MeasurementUnits units)
		{
			// Same units skip the re-render.
			if (_units == units) return;
			_units = units;
			UpdateHtml( false );
		}

		public void ConvertToEnglish()
		{
			SetUnits(MeasurementUnits.English);
		}

		public void ConvertToMetric()
		{
			SetUnits(MeasurementUnits.Metric);
		}

		/// <summary>
		/// A message for a new group, or one whose Name differs from the group's current one,
		/// replaces it and re-renders; the same Name again is ignored, so repeated validation does
		/// not reset the display timer.
		/// </summary>
		public void AddMessage(ValidationMessage msg)
		{
			if( !messages.TryGetValue( msg.Group, out ValidationMessage existingMessage ) || !string.Equals( existingMessage.Name, msg.Name, StringComparison.Ordinal ) )
			{
				OnRemoval( existingMessage );
				messages[msg.Group] = msg;
				UpdateHtml( false );
				lastAddOfNewValidation = DateTime.UtcNow;
			}
		}

		public void RemoveMessage( string group )
		{
			// TryGetValue runs first so the removed message is still in hand for OnRemoval.
			if( messages.TryGetValue( group, out ValidationMessage message ) && messages.Remove( group ) )
			{
				OnRemoval( message );
				UpdateHtml( false );
			}
		}

        private void OnRemoval(ValidationMessage message)
		{
		}

		public void RemoveMessage(ValidationMessage msg)
		{
			RemoveMessage( msg.Group );
		}

		public void Clear()
		{
			messages.Clear();
			UpdateHtml( false );
		}

		public bool IsSuspended
		{
			get { return _suspendAutomaticHtmlUpdates; }
		}

		public void SuspendAutomaticHtmlUpdates()
		{
			_suspendAutomaticHtmlUpdates = true;
		}

		/// <summary>
		/// Returns true only when a held change was flushed; resuming with nothing pending renders
		/// nothing and leaves the add time alone.
		/// </summary>
		public bool ResumeAutomaticHtmlUpdates()
		{
			bool needsUpdate = false;

			if( _suspendAutomaticHtmlUpdates )
			{
				_suspendAutomaticHtmlUpdates = false;
				needsUpdate = _changesMadeWhileSuspended;

				if( _changesMadeWhileSuspended )
				{
					_changesMadeWhileSuspended = false;
					UpdateHtml( false );
					// Held changes count as newly added, so the display timer starts when they
					// first become visible.
					lastAddOfNewValidation = DateTime.UtcNow;
				}
			}

			return needsUpdate;
		}

		//-----------------------

		private void TokenizeAppend(StringBuilder sb, string input)
		{
			// Copies the text between {{ }} tokens and swaps each token for its global value,
			// keeping the template order.
			int position = 0;

			foreach( Match match in Tokenizer.Matches( input ) )
			{
				if( position < match.Index )
					sb.Append( input.Substring( position, match.Index - position ) );

				// Tokens are lower-cased first, so template tokens match whatever their case.
				sb.Append( ReplaceTokenWith( match.Value.ToLower() ) );

				position = match.Index + match.Length;
			}

			if( position < input.Length )
				sb.Append( input.Substring( position ) );
		}

		private string ReplaceTokenWith(string token)
		{
			switch( token )
			{
				case "{{back-color}}":
				{
					Color color;
					Control control = this;

					// Walks up the parents until one has a non-transparent back color, so the page
					// blends with the first opaque ancestor; the result is "transparent" if none
					// has one.
					do
					{
						color = control.BackColor;
						control = control.Parent;
					} while( color == Color.Transparent && control != null );

					return ColorToHex( color );
				}

				case "{{jquery}}":
					return File.ReadAllText( Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "jquery.js") );

				case "{{border-color}}":
					return ColorToHex( SystemColors.ActiveBorder );

				case "{{exe-path}}":
					return AppDomain.CurrentDomain.BaseDirectory;

				default:
					// An unknown token renders as empty text.
					return "";
			}
		}

		private string ColorToHex(Color color)
		{
			if (color == Color.Transparent) return "transparent";
			return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
		}

		/// <summary>
		/// While suspended, updates are only flagged and rendered on resume; force renders anyway.
		/// </summary>
		public void UpdateHtml(bool force)
		{
			if (DesignMode)
				return;

			// Suspension lets a batch of rule runs render once instead of once per message.
			if (!force && _suspendAutomaticHtmlUpdates)
			{
				_changesMadeWhileSuspended = true;
				return;
			}

			StringBuilder sb = new StringBuilder();

			// The template must contain {{repeat}}...{{/repeat}}; the body between them is emitted
			// once per message, in Group order.
			string templateText = File.ReadAllText( Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "ValidationMessageTemplate.html") );
			int repeatStartPosition = templateText.IndexOf( START_REPEAT, StringComparison.OrdinalIgnoreCase );

			string head = templateText.Substring( 0, repeatStartPosition );
			TokenizeAppend( sb, head );

			int repeatContentStart = repeatStartPosition + START_REPEAT.Length;
			int repeatEndPosition = templateText.IndexOf( END_REPEAT, repeatContentStart, StringComparison.OrdinalIgnoreCase );

			string repeatedText = templateText.Substring( repeatContentStart, repeatEndPosition - repeatContentStart );
			// The repeat body is tokenized once and reused for every message.
			MatchCollection repeatedTextMatches = Tokenizer.Matches( repeatedText );

			foreach( var item in messages.OrderBy( m => m.Value.Group ) )
			{
				int position = 0;

				foreach( Match match in repeatedTextMatches )
				{
					if( position < match.Index )
						sb.Append( repeatedText.Substring( position, match.Index - position ) );

					// Message tokens ({{body}}, {{severity}}) are resolved first, then the rest
					// fall back to the global tokens.
					sb.Append( item.Value.Replace( _units, match.Value, ReplaceTokenWith ) );

					position = match.Index + match.Length;
				}

				if( position < repeatedText.Length )
					sb.Append( repeatedText.Substring( position ) );
			}

			TokenizeAppend( sb, templateText.Substring( repeatEndPosition + END_REPEAT.Length ) );

			// Navigates to a blank page and clears it before setting the new text, so the old
			// document is dropped and DocumentCompleted fires again for the new spans. A browser
			// without an engine (Mono) has no document, and Navigate can throw there.
			if( Document != null )
				Navigate( "about:blank" );
			// ReSharper disable once AssignNullToNotNullAttribute
			Document?.Write( string.Empty );
			DocumentText = sb.ToString();
			// Without a document OnPaint shows the messages as plain text.
			Invalidate();

			// Growing or shrinking the parent by this control's size keeps the rest of the form
			// the same size when the panel hides or shows.
			if( Parent.Visible )
			{
				// It's a way/a hack to resize the error message control to hide it (since DocumentText is non-null in any case and shows an empty box).
				if( messages.Count == 0 && Visible && Dock != DockStyle.None && Dock != DockStyle.Fill)
				{
					// If there are no messages, then hide this control until a message shows up
					if (Dock == DockStyle.Left || Dock == DockStyle.Right)
					{
						Parent.Width -= Width;
					}
					else
					{
						Parent.Height -= Height;
					}
					
					Visible = false;    // Make sure this is the last statement that sets either parent or control's width/height to 0
				}
				else if( messages.Count > 0 && !Visible && Dock != DockStyle.None && Dock != DockStyle.Fill)
				{
					// If this control is now hidden but currently has messages that need to be displayed, then show it
					if (Dock == DockStyle.Left || Dock == DockStyle.Right)
					{
						Parent.Width += Width;
					}
					else
					{
						Parent.Height += Height;
					}
					
					Visible = true;
				}
			}
		}

		/// <summary>
		/// A browser without an engine (Mono) has no document and draws nothing, so the messages
		/// are drawn as plain text, one per line in the order they render.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint( e );
			if( Document == null )
				TextRenderer.DrawText( e.Graphics, string.Join( Environment.NewLine, messages.OrderBy( m => m.Value.Group ).Select( m => m.Value.ToText() ) ), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak );
		}

		/// <summary>
		/// A browser without an engine (Mono) can't reload, and a modal dialog refreshes every
		/// disabled window, so without a document the control only repaints its text.
		/// </summary>
		public override void Refresh()
		{
			if( Document == null )
				Invalidate();
			else
				base.Refresh();
		}

		public IEnumerator<KeyValuePair<string, ValidationMessage>> GetEnumerator()
		{
			return messages.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
