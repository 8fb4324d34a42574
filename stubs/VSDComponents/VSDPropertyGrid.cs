// Stand-in for the maker's property grid: categories of typed items (string, float, integer,
// boolean, color), shown and edited in a WinForms PropertyGrid. A user edit raises OnValueChanged,
// an item's "..." button raises OnInPlaceButtonDown.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace VSDComponents
{
	public enum VSDPropertyGridItemType
	{
		String,
		Float,
		Integer,
		Boolean,
		Color
	}

	public class VSDPropertyValueChangedEventArgs : EventArgs
	{
		public VSDPropertyGridItem Item;

		public VSDPropertyValueChangedEventArgs(VSDPropertyGridItem item)
		{
			Item = item;
		}
	}

	public class VSDPropertyInPlaceButtonDownEventArgs : EventArgs
	{
		public VSDPropertyGridItem Item;

		public VSDPropertyInPlaceButtonDownEventArgs(VSDPropertyGridItem item)
		{
			Item = item;
		}
	}

	public delegate void OnValueChanged_Delegate(VSDPropertyValueChangedEventArgs e);
	public delegate void OnInPlaceButtonDown_Delegate(VSDPropertyInPlaceButtonDownEventArgs e);

	/// <summary>A row of the grid; a category holds the rows added to it.</summary>
	public class VSDPropertyGridItem
	{
		public string Caption;
		internal string help;
		internal bool inPlaceButton;
		internal VSDPropertyGrid grid;
		internal VSDPropertyGridItem category;
		internal ArrayList items = new ArrayList();
		internal object data;

		internal virtual Type ValueType
		{
			get { return typeof(string); }
		}

		// Sets the shown value from code: no OnValueChanged.
		internal void SetData(object newValue)
		{
			data = newValue;
			if (grid != null)
				grid.ShowValues();
		}

		/// <summary>Adds a row of the given type; with inPlaceButton it gets a "..." button.</summary>
		public VSDPropertyGridItem AddItem(string caption, string help, string code, VSDPropertyGridItemType type, bool inPlaceButton = false)
		{
			VSDPropertyGridItem item;
			switch (type)
			{
			case VSDPropertyGridItemType.Float: item = new VSDPropertyGridItemFloat(); break;
			case VSDPropertyGridItemType.Integer: item = new VSDPropertyGridItemInteger(); break;
			case VSDPropertyGridItemType.Boolean: item = new VSDPropertyGridItemBoolean(); break;
			case VSDPropertyGridItemType.Color: item = new VSDPropertyGridItemColor(); break;
			default: item = new VSDPropertyGridItemString(); break;
			}
			item.Caption = caption;
			item.help = help;
			item.inPlaceButton = inPlaceButton;
			item.grid = grid;
			item.category = this;
			items.Add(item);
			return item;
		}
	}

	public class VSDPropertyGridItemCategory : VSDPropertyGridItem
	{
	}

	public class VSDPropertyGridItemString : VSDPropertyGridItem
	{
		public VSDPropertyGridItemString() { data = ""; }
		public string Value { get { return (string)data; } set { SetData(value); } }
	}

	public class VSDPropertyGridItemFloat : VSDPropertyGridItem
	{
		public VSDPropertyGridItemFloat() { data = 0f; }
		internal override Type ValueType { get { return typeof(float); } }
		public float Value { get { return (float)data; } set { SetData(value); } }
	}

	public class VSDPropertyGridItemInteger : VSDPropertyGridItem
	{
		public VSDPropertyGridItemInteger() { data = 0; }
		internal override Type ValueType { get { return typeof(int); } }
		public int Value { get { return (int)data; } set { SetData(value); } }
	}

	public class VSDPropertyGridItemBoolean : VSDPropertyGridItem
	{
		public VSDPropertyGridItemBoolean() { data = false; }
		internal override Type ValueType { get { return typeof(bool); } }
		public bool Value { get { return (bool)data; } set { SetData(value); } }
	}

	public class VSDPropertyGridItemColor : VSDPropertyGridItem
	{
		public VSDPropertyGridItemColor() { data = Color.Black; }
		internal override Type ValueType { get { return typeof(Color); } }
		public Color Value { get { return (Color)data; } set { SetData(value); } }
	}

	public class VSDPropertyGrid : PropertyGrid
	{
		private ArrayList categories = new ArrayList();

		public event OnValueChanged_Delegate OnValueChanged;
		public event OnInPlaceButtonDown_Delegate OnInPlaceButtonDown;

		public VSDPropertyGrid()
		{
			PropertySort = PropertySort.Categorized;
		}

		public VSDPropertyGridItemCategory AddCategory(string caption, string help, string code)
		{
			VSDPropertyGridItemCategory category = new VSDPropertyGridItemCategory();
			category.Caption = caption;
			category.help = help;
			category.grid = this;
			categories.Add(category);
			return category;
		}

		public void ClearCategories()
		{
			categories.Clear();
		}

		/// <summary>The first row with that caption, or null.</summary>
		public VSDPropertyGridItem SearchItemByCaption(string caption)
		{
			foreach (VSDPropertyGridItem category in categories)
				foreach (VSDPropertyGridItem item in category.items)
					if (item.Caption == caption)
						return item;
			return null;
		}

		// Shows the current categories and rows.
		public new void Refresh()
		{
			SelectedObject = categories.Count > 0 ? new GridRows(this) : null;
			base.Refresh();
		}

		// Shows values set from code in the rows already shown.
		internal void ShowValues()
		{
			if (SelectedObject != null)
				base.Refresh();
		}

		internal void RaiseValueChanged(VSDPropertyGridItem item)
		{
			if (OnValueChanged != null)
				OnValueChanged(new VSDPropertyValueChangedEventArgs(item));
		}

		internal void RaiseInPlaceButtonDown(VSDPropertyGridItem item)
		{
			if (OnInPlaceButtonDown != null)
				OnInPlaceButtonDown(new VSDPropertyInPlaceButtonDownEventArgs(item));
		}

		// The object the PropertyGrid shows: one property per row.
		private class GridRows : CustomTypeDescriptor
		{
			private PropertyDescriptorCollection rows = new PropertyDescriptorCollection(null);

			public GridRows(VSDPropertyGrid grid)
			{
				foreach (VSDPropertyGridItem category in grid.categories)
					foreach (VSDPropertyGridItem item in category.items)
						rows.Add(new Row(item));
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return rows;
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				return rows;
			}

			public override object GetPropertyOwner(PropertyDescriptor pd)
			{
				return this;
			}
		}

		private class Row : PropertyDescriptor
		{
			private VSDPropertyGridItem item;

			public Row(VSDPropertyGridItem item)
				: base(item.Caption, new Attribute[] { new CategoryAttribute(item.category.Caption), new DescriptionAttribute(item.help ?? "") })
			{
				this.item = item;
			}

			public override Type ComponentType { get { return typeof(GridRows); } }
			public override Type PropertyType { get { return item.ValueType; } }
			public override bool IsReadOnly { get { return false; } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) { return false; }

			public override object GetValue(object component)
			{
				return item.data;
			}

			// A value entered by the user.
			public override void SetValue(object component, object value)
			{
				if (value == null || Equals(value, item.data))
					return;
				item.data = value;
				item.grid.RaiseValueChanged(item);
			}

			public override object GetEditor(Type editorBaseType)
			{
				if (item.inPlaceButton && editorBaseType == typeof(UITypeEditor))
					return new InPlaceButtonEditor(item);
				return base.GetEditor(editorBaseType);
			}
		}

		// Gives a row its "..." button; pressing it raises OnInPlaceButtonDown.
		private class InPlaceButtonEditor : UITypeEditor
		{
			private VSDPropertyGridItem item;

			public InPlaceButtonEditor(VSDPropertyGridItem item)
			{
				this.item = item;
			}

			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.Modal;
			}

			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				item.grid.RaiseInPlaceButtonDown(item);
				return item.data;
			}
		}
	}
}
