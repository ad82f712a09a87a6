using System;
using System.Collections.ObjectModel;
using EvraDor.DI;
using EvraDor.E;

namespace EvraDor.ViewModels
{
	/// <summary>
	///     Provides a base class for categories.
	/// </summary>
	public class VM_CategoryList_base : OS_LandaTor_Dalteto.ViewModels.VM_base
	{
		private CategoryLevel _Level;

		/// <summary>
		///     Gets or sets the category level.
		/// </summary>
		public virtual CategoryLevel Level
		{
			get => _Level;
			set
			{
				if (_Level == value) return;
				_Level = value;
				OnPropertyChanged("Level");
			}
		}

		private int _id;

		/// <summary>
		///     Gets or sets the category id.
		/// </summary>
		public int id
		{
			get => _id;
			set
			{
				if (_id == value) return;
				_id = value;
				OnPropertyChanged("id");
			}
		}

		private string _stringorder;

		/// <summary>
		///     Gets or sets the category stringorder.
		/// </summary>
		public string stringorder
		{
			get => _stringorder;
			set
			{
				if (string.Equals(_stringorder, value, StringComparison.Ordinal)) return;
				_stringorder = value;
				OnPropertyChanged("stringorder");
			}
		}

		private int _order;

		/// <summary>
		///     Gets or sets the category order.
		/// </summary>
		public int order
		{
			get => _order;
			set
			{
				if (_order == value) return;
				_order = value;
				OnPropertyChanged("order");
			}
		}

		private string _Name;

		/// <summary>
		///     Gets or sets the category name.
		/// </summary>
		public string Name
		{
			get => _Name;
			set
			{
				if (string.Equals(_Name, value, StringComparison.Ordinal)) return;
				_Name = value;
				OnPropertyChanged("Name");
			}
		}

		private VM_CategoryList_base _parent;

		private bool _isExpanded;
		private bool _isSelected;

		private readonly ObservableCollection<VM_CategoryList_base> _children = new ObservableCollection<VM_CategoryList_base>();
		/// <summary>
		/// One shared placeholder for all instances; HasDummyChild compares against it by
		/// reference.
		/// </summary>
		private static readonly VM_CategoryList_base DummyChild = new VM_CategoryList_base();

		/// <summary>
		///     Sets the selected and expanded state based on old base selected.
		/// </summary>
		public void SetSelectedExpanded(VM_CategoryList_base _oldbase)
		{
			// Acts only when there is a previous selection with a different id; selecting the same
			// category again changes nothing.
			if (!Equals(_oldbase, null) && _oldbase.id != id)
			{
				// Deselects and collapses the previous selection and those of its ancestors that
				// are not on the new category's path; ancestors shared with the new category stay
				// open.
				switch (_oldbase.Level)
				{
					case CategoryLevel.L1:
						{
							switch (Level)
							{
								case CategoryLevel.L1:
									{
										_oldbase.IsSelected = false;
										_oldbase.IsExpanded = false;
										break;
									}

								case CategoryLevel.L2:
									{
										// A child of a different top-level category closes the old
										// top level and opens this child's parent. Under the same
										// parent, the parent stays as it is.
										if (Parent.id != _oldbase.id)
										{
											_oldbase.IsSelected = false;
											_oldbase.IsExpanded = false;
											Parent.IsSelected = true;
											Parent.IsExpanded = true;
										}

										break;
									}
							}

							break;
						}
					case CategoryLevel.L2:
						{
							switch (Level)
							{
								case CategoryLevel.L1:
									{
										_oldbase.IsSelected = false;
										_oldbase.IsExpanded = false;
										// The old item's parent stays open only when it is the
										// top-level category being selected now.
										if (_oldbase.Parent.id != id)
										{
											_oldbase.Parent.IsSelected = false;
											_oldbase.Parent.IsExpanded = false;
										}

										break;
									}
								case CategoryLevel.L2:
									{
										_oldbase.IsSelected = false;
										_oldbase.IsExpanded = false;
										// The old item's parent stays open only when it is this
										// item's parent too.
										if (_oldbase.Parent.id != Parent.id)
										{
											_oldbase.Parent.IsSelected = false;
											_oldbase.Parent.IsExpanded = false;
										}

										break;
									}
								case CategoryLevel.L3:
									{
										// The old item stays open when it is this item's parent, and
										// its parent when it is this item's top-level category.
										if (_oldbase.id != Parent.id)
										{
											_oldbase.IsSelected = false;
											_oldbase.IsExpanded = false;
											if (_oldbase.Parent.id != Parent.Parent.id)
											{
												_oldbase.Parent.IsSelected = false;
												_oldbase.Parent.IsExpanded = false;
											}
										}

										break;
									}
							}

							break;
						}
					case CategoryLevel.L3:
						{
							switch (Level)
							{
								case CategoryLevel.L1:
									{
										_oldbase.IsSelected = false;
										_oldbase.IsExpanded = false;
										_oldbase.Parent.IsSelected = false;
										_oldbase.Parent.IsExpanded = false;
										// The old grandparent stays open only when it is the
										// top-level category being selected now.
										if (_oldbase.Parent.Parent.id != id)
										{
											_oldbase.Parent.Parent.IsSelected = false;
											_oldbase.Parent.Parent.IsExpanded = false;
										}

										break;
									}
								case CategoryLevel.L2:
									{
										// The old branch is closed only when it hangs under this
										// item's parent; this item's parent stays open.
										if (_oldbase.Parent.Parent.id == Parent.id)
										{
											_oldbase.IsSelected = false;
											_oldbase.IsExpanded = false;
											_oldbase.Parent.IsSelected = false;
											_oldbase.Parent.IsExpanded = false;
										}

										break;
									}
								case CategoryLevel.L3:
									{
										if (_oldbase.Parent.id == Parent.id)
										{
											_oldbase.IsSelected = false;
											_oldbase.IsExpanded = false;
										}
										break;
									}
							}

							break;
						}
				}

				// Runs after the old branch is cleared, so the new item ends up selected and
				// expanded even where a branch above was just closed.
				IsSelected = true;
				IsExpanded = true;
			}
		}

		/// <summary>
		///     Gets the children categories.
		/// </summary>
		public ObservableCollection<VM_CategoryList_base> Children => _children;

		/// <summary>
		///     Gets a value indicating whether the category has a dummy child.
		/// </summary>
		public bool HasDummyChild
		{
			get
			{
				// True only when the single child is that exact placeholder object, not just any
				// one child.
				if (Children?.Count != 1) return false;
				return ReferenceEquals(Children?[0], DummyChild);
			}
		}

		/// <summary>
		///     Gets or sets a value indicating whether the category is expanded.
		/// </summary>
		public bool IsExpanded
		{
			get => _isExpanded;
			set
			{
				if (value == _isExpanded) return;
				_isExpanded = value;
				OnPropertyChanged("IsExpanded");
				// Style and Name bindings are refreshed too, so they are re-read whenever the
				// expanded state changes.
				OnPropertyChanged("Style");
				OnPropertyChanged("Name");
				
			}
		}

		/// <summary>
		///     Gets or sets a value indicating whether the category is selected.
		/// </summary>
		public bool IsSelected
		{
			get => _isSelected;
			set
			{
				if (value == _isSelected) return;
				_isSelected = value;
				OnPropertyChanged("IsSelected");
				// Style and Name bindings are refreshed on selection changes as well.
				OnPropertyChanged("Style");
				OnPropertyChanged("Name");
			}
		}

		/// <summary>
		///     Loads the children categories.
		/// </summary>
		protected virtual void LoadChildren()
		{
		}

		/// <summary>
		///     Adds a child category.
		/// </summary>
		/// <param name="child">The child category to add.</param>
		public void AddChild(VM_CategoryList_base child)
		{
			_children.Add(child);
			// Parent is set here, and SetSelectedExpanded walks Parent up to two levels.
			child._parent = this;
		}

		/// <summary>
		///     Gets the parent of the category.
		/// </summary>
		public VM_CategoryList_base Parent => _parent;

		/// <summary>
		///     Collapses all the children categories.
		/// </summary>
		public void DeExpandChildrens()
		{
			foreach (var child_VM in Children)
				if (!Equals(child_VM, null))
					if (child_VM.IsExpanded)
					{
						// Collapses depth-first, deepest items first; already collapsed subtrees
						// are not visited.
						child_VM.DeExpandChildrens();
						child_VM.IsExpanded = false;
					}
		}

		/// <summary>
		///     Gets the category style.
		/// </summary>
		public virtual CategoryStyle Style { get; } = CategoryStyle.L3;
	}
}
