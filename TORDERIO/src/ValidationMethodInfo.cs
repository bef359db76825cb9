/*
 * Keeps a list of entries, each tying one control event to a ValidationHandler, and keeps each
 * entry's Parent pointing at the list that holds it, clearing it on removal. An entry hooks its
 * control's event in Attach; when that event fires and the entry is not suspended, it marks itself
 * fired and calls its handler at once. Execute later runs the handlers of fired entries in bulk,
 * wrapping the calls in suspend and resume on the given ValidationMessageList displays. A display
 * then redraws its HTML once after the batch, and only if a handler changed it. Entries without a
 * control count as fired from the start, and Reset never clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TORDERIO
{
	public class ValidationMethodList : IEnumerable<ValidationMethodInfo>
	{
		private readonly List<ValidationMethodInfo> _list;

		public ValidationMethodList( params ValidationMethodInfo[] source )
			: this( source.ToList() )
		{}

		public ValidationMethodList( IEnumerable<ValidationMethodInfo> source )
		{
			// Copies the source into a new list, so later changes to the caller's collection do
			// not reach this one.
			_list = new List<ValidationMethodInfo>( source );

			foreach( ValidationMethodInfo item in _list )
				item.Parent = this;
		}

		public void Add( ValidationMethodInfo info )
		{
			_list.Add( info );
			info.Parent = this;
		}

		public void AddRange( IEnumerable<ValidationMethodInfo> info )
		{
			// Materializes the sequence once, so the items added are the same objects that get
			// their Parent set; a lazy sequence enumerated twice could yield different objects.
			List<ValidationMethodInfo> l = info.ToList();
			_list.AddRange( l );

			foreach( ValidationMethodInfo item in l )
				item.Parent = this;
		}

		public bool Remove( ValidationMethodInfo info )
		{
			if( _list.Remove( info ) )
			{
				info.Parent = null;
				return true;
			}

			return false;
		}

		public int RemoveAll( IEnumerable<ValidationMethodInfo> info )
		{
			// The snapshot lets the argument be this list itself without modifying it
			// mid-enumeration. Only successful removals are counted: an item given twice but held
			// once counts 1.
			return info.ToList().Count( Remove );
		}

		public void AttachAll()
		{
			// Control-less entries are skipped because Attach has no event to hook for them and
			// would end in an exception.
			foreach( ValidationMethodInfo item in this.Where( v => v.Control != null ) )
				item.Attach();
		}

		public void TouchAll()
		{
			foreach( ValidationMethodInfo info in this )
				info.Touch();
		}

		public void ResetAll()
		{
			foreach( ValidationMethodInfo item in this )
				item.Reset();
		}

		public void DetatchAll()
		{
			foreach( ValidationMethodInfo item in this )
				item.Detatch();
		}

		public void SuspendAll()
		{
			foreach( ValidationMethodInfo item in this )
				item.Suspended = true;
		}

		public void ResumeAll()
		{
			foreach( ValidationMethodInfo item in this )
				item.Suspended = false;
		}

		public void ExecuteAll( EventArgs args, params ValidationMessageList[] displays )
		{
			Execute( args, null, displays );
		}

		public void ExecuteUnbound( EventArgs args, params ValidationMessageList[] displays )
		{
			Execute( args, v => v.Control == null, displays );
		}

		public void Execute( EventArgs args, Func<ValidationMethodInfo, bool> activator, params ValidationMessageList[] displays )
		{
			IEnumerable<ValidationMethodInfo> candidates = this;

			if( activator != null )
				candidates = candidates.Where( activator );

			// Holds only the displays that were not already suspended, so a display the caller
			// suspended stays suspended here and is left for the caller to resume.
			List<ValidationMessageList> suspendedDisplays = displays.Where( d => !d.IsSuspended ).ToList();

			foreach( ValidationMessageList control in suspendedDisplays )
				control.SuspendAutomaticHtmlUpdates();

			// Unfired entries are skipped; each handler gets the list as sender and its own entry
			// as the last argument.
			foreach( ValidationMethodInfo item in candidates.Where( v => v.EventHasFired ) )
				item.ValidationHandler.Invoke( this, args, item );

			foreach( ValidationMessageList control in suspendedDisplays )
				control.ResumeAutomaticHtmlUpdates();
		}

		public IEnumerator<ValidationMethodInfo> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		//-----------

		public IEnumerable<ValidationMethodInfo> GetAllWithHandler( ValidationHandler handler )
		{
			// Returned as a list, so the result is a fixed snapshot taken at call time.
			return this.Where( i => i.ValidationHandler == handler ).ToList();
		}

		public bool AllDependenciesTouched( ValidationHandler handler )
		{
			// All is true on an empty set, so a handler with no entries counts as fully touched.
			return GetAllWithHandler( handler ).All( v => v.EventHasFired );
		}

		public bool AllDependenciesTouched( ValidationMethodInfo info )
		{
			return AllDependenciesTouched( info.ValidationHandler );
		}

		public bool IsTouched( Control control )
		{
			return this.Any( i => i.Control == control && i.EventHasFired );
		}
	}

	/// <summary>
	/// Binds one control to a ValidationHandler and tracks whether that control's event has fired
	/// since the last Reset.
	/// </summary>
	public class ValidationMethodInfo
	{
		bool _isAttached;
		Actions _validationOnAction;

		public ValidationMethodInfo(Control control, ValidationHandler handler)
		{
			Control = control;
			ValidationHandler = handler;

			// With no control there is no event to wait for, so the entry counts as fired and
			// Execute runs it.
			if( Control == null )
				EventHasFired = true;
		}

		public ValidationMethodInfo(Control control, ValidationHandler handler, Actions validationOnAction)
			: this( control, handler )
		{
			ValidationOnAction = validationOnAction;
		}

		public void Touch()
		{
			EventHasFired = true;
		}

		public void Reset()
		{
			if( Control != null )
				EventHasFired = false;
		}

		public ValidationMethodList Parent { get; set; }
		public Control Control { get; private set; }
		public ValidationHandler ValidationHandler { get; private set; }
		public bool EventHasFired { get; private set; }
		public bool Suspended { get; set; }

		public Actions ValidationOnAction
		{
			get { return _validationOnAction; }
			set
			{
				if( _validationOnAction != value )
				{
					// Detach must happen before the action changes, because Detatch picks the
					// event from the current action; detaching afterwards would leave the old
					// subscription in place.
					bool attached = Detatch();
					_validationOnAction = value;
					if( attached ) Attach();
				}
			}
		}

		private void Handler(object sender, EventArgs args)
		{
			// A suspended entry ignores the event completely and does not even mark itself fired.
			if( !Suspended )
			{
				EventHasFired = true;
				ValidationHandler.Invoke( sender, args, this );
			}
		}

		public bool Attach()
		{
			// The guard stops a second subscription that would run the handler twice per event.
			if( _isAttached )
				return false;

			var text = Control as TextBoxUnitConverter;

			if( text != null )
			{
				if( _validationOnAction == Actions.TextChanged )
					text.TextChanged += Handler;
				else if( _validationOnAction == Actions.ValueChanged )
					text.ValueChanged += Handler;
				else
					text.Leave += Handler;

				_isAttached = true;
				return true;
			}

			if( Control is TextBox )
			{
				var box = (TextBox)Control;

				if( _validationOnAction == Actions.TextChanged )
					box.TextChanged += Handler;
				else
					box.Leave += Handler;

				_isAttached = true;
				return true;
			}

			if( Control is CheckBox )
			{
				var box = (CheckBox)Control;
				box.CheckStateChanged += Handler;
				_isAttached = true;
				return true;
			}

			if( Control is RadioButton )
			{
				var box = (RadioButton)Control;
				box.CheckedChanged += Handler;
				_isAttached = true;
				return true;
			}

			if( Control is ComboBox )
			{
				var box = (ComboBox)Control;

				// ValueChanged uses SelectedValueChanged; TextChanged, or Default on an editable
				// DropDown box, uses TextChanged; anything else uses SelectedIndexChanged. For
				// example, Default on a DropDownList box hooks SelectedIndexChanged.
				if( _validationOnAction == Actions.ValueChanged )
					box.SelectedValueChanged += Handler;
				else if( _validationOnAction == Actions.TextChanged || _validationOnAction == Actions.Default && box.DropDownStyle == ComboBoxStyle.DropDown )
					box.TextChanged += Handler;
				else 
					box.SelectedIndexChanged += Handler;

				_isAttached = true;
				return true;
			}

			// Unsupported control types throw, and the entry stays unattached.
			throw new NotSupportedException( string.Format( "Control of type {0} is not supported by Validation Methods", Control.GetType() ) );
		}

		public bool Detatch()
		{
			if( !_isAttached )
				return false;

			// Detatch follows the same choice of event as Attach, so it unsubscribes exactly what
			// Attach subscribed for the same action and style.
			var text = Control as TextBoxUnitConverter;

			if( text != null )
			{
				if( _validationOnAction == Actions.TextChanged )
					text.TextChanged -= Handler;
				else if( _validationOnAction == Actions.ValueChanged )
					text.ValueChanged -= Handler;
				else
					text.Leave -= Handler;

				_isAttached = false;
				return true;
			}

			if( Control is TextBox )
			{
				var box = (TextBox)Control;

				if( _validationOnAction == Actions.TextChanged )
					box.TextChanged -= Handler;
				else
					box.Leave -= Handler;

				_isAttached = false;
				return true;
			}

			if( Control is CheckBox )
			{
				var box = (CheckBox)Control;
				box.CheckStateChanged -= Handler;
				_isAttached = false;
				return true;
			}

			if( Control is RadioButton )
			{
				var box = (RadioButton)Control;
				box.CheckedChanged -= Handler;
				_isAttached = false;
				return true;
			}

			if( Control is ComboBox )
			{
				var box = (ComboBox)Control;

				if( _validationOnAction == Actions.ValueChanged )
					box.SelectedValueChanged -= Handler;
				else if( _validationOnAction == Actions.TextChanged || _validationOnAction == Actions.Default && box.DropDownStyle == ComboBoxStyle.DropDown )
					box.TextChanged -= Handler;
				else
					box.SelectedIndexChanged -= Handler;

				_isAttached = false;
				return true;
			}

			throw new NotSupportedException( string.Format( "Control of type {0} is not supported by Validation Methods", Control.GetType() ) );
		}

		public override string ToString()
		{
			return string.Format( "Control={0}; Touched={1}; Handler={2}", Control.Name, EventHasFired, ValidationHandler.Method.Name );
		}
	}
}
