// Stand-in for Microsoft.Maui.Controls' bindable property system, element tree and name scopes:
// values live per object, setting one runs the property's change hook; elements know their parent and children.
using System.Collections.ObjectModel;
using Microsoft.Maui.Dispatching;

namespace Microsoft.Maui.Controls
{
	public sealed class BindableProperty
	{
		public string PropertyName { get; }
		public object DefaultValue { get; }
		internal Action<BindableObject> Changed { get; }

		BindableProperty (string propertyName, object defaultValue, Action<BindableObject> changed)
		{
			PropertyName = propertyName;
			DefaultValue = defaultValue;
			Changed = changed;
		}

		/// <summary>
		/// This Create takes no return or declaring type, and the change hook gets only the object,
		/// not the old and new values, unlike MAUI's BindableProperty.Create.
		/// </summary>
		public static BindableProperty Create (string propertyName, object defaultValue = null, Action<BindableObject> changed = null)
			=> new BindableProperty (propertyName, defaultValue, changed);
	}

	public class BindableObject
	{
		readonly Dictionary<BindableProperty, object> _values = new ();

		public IDispatcher Dispatcher => Microsoft.Maui.Dispatching.Dispatcher.Current;

		public object GetValue (BindableProperty property)
			=> _values.TryGetValue (property, out var value) ? value : property.DefaultValue;

		public void SetValue (BindableProperty property, object value)
		{
			// A first set equal to the default still runs the change hook here, because only
			// stored values are compared; MAUI also compares with the default and raises nothing.
			if (_values.ContainsKey (property) && Equals (_values[property], value))
				return;
			_values[property] = value;
			property.Changed?.Invoke (this);
		}

		internal T Get<T> (BindableProperty property)
		{
			var value = GetValue (property);
			if (value is T typed)
				return typed;
			return value == null ? default : (T)Convert.ChangeType (value, typeof (T));
		}
	}

	public class Element : BindableObject, IVisualTreeElement
	{
		public Element Parent { get; internal set; }

		public string StyleId { get; set; }

		internal virtual IEnumerable<Element> ChildElements => Array.Empty<Element> ();

		IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren () => ChildElements.ToList ();

		internal void Adopt (Element child)
		{
			child.Parent = this;
			if (this is VisualElement { IsLoaded: true } && child is VisualElement visualChild)
				visualChild.MarkLoaded (true);
			(this as VisualElement)?.OnChildInvalidated (child as VisualElement);
		}

		internal void ReplaceChild (ref View current, View next)
		{
			Release (current);
			current = next;
			if (next != null)
				Adopt (next);
		}

		internal void Release (Element child)
		{
			if (child == null)
				return;
			child.Parent = null;
			(child as VisualElement)?.MarkLoaded (false);
		}
	}

	internal sealed class ElementCollection : Collection<IView>
	{
		readonly Element _owner;

		internal ElementCollection (Element owner) => _owner = owner;

		protected override void InsertItem (int index, IView item)
		{
			base.InsertItem (index, item);
			_owner.Adopt ((Element)item);
		}

		protected override void RemoveItem (int index)
		{
			var item = this[index];
			base.RemoveItem (index);
			_owner.Release ((Element)item);
		}

		protected override void ClearItems ()
		{
			var items = this.ToList ();
			base.ClearItems ();
			foreach (var item in items)
				_owner.Release ((Element)item);
		}

		protected override void SetItem (int index, IView item)
		{
			RemoveItem (index);
			InsertItem (index, item);
		}
	}
}

namespace Microsoft.Maui
{
	public interface IView
	{
	}

	public interface IVisualTreeElement
	{
		IReadOnlyList<IVisualTreeElement> GetVisualChildren ();
	}
}

namespace Microsoft.Maui.Controls.Internals
{
	public interface INameScope
	{
		void RegisterName (string name, object scopedElement);
	}

	public class NameScope : INameScope
	{
		static readonly BindableProperty NameScopeProperty = BindableProperty.Create ("NameScope");

		readonly Dictionary<string, object> _names = new ();

		public static INameScope GetNameScope (BindableObject bindable) => (INameScope)bindable.GetValue (NameScopeProperty);

		public static void SetNameScope (BindableObject bindable, INameScope value) => bindable.SetValue (NameScopeProperty, value);

		/// <summary>
		/// A repeated name overwrites the earlier entry here, while MAUI's NameScope throws for a
		/// name already registered.
		/// </summary>
		public void RegisterName (string name, object scopedElement) => _names[name] = scopedElement;
	}
}
