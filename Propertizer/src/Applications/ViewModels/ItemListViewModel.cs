/*
 * Presents the items of the shared PropertizerModel singleton as a collection of ItemViewModel
 * rows, and computes the list's header, totals and payment strings from the model each time they
 * are read. The constructor wraps each model item and subscribes ItemChanged to it. It rebuilds
 * the rows whenever PropertizerModel.onModelChanged fires. A change to an item, to the collection
 * or to the selection raises PropertyChanged with an empty name, so bound controls reread every
 * property. The add, insert, remove and minimize commands act on SelectedItem and shift the Number
 * of other rows. Sorting and drag-and-drop reorder rows through the collection's default view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using GongSolutions.Wpf.DragDrop;
using DragDrop = GongSolutions.Wpf.DragDrop.DragDrop;
using System.Waf.Applications;
using Propertizer.Domain;

namespace Propertizer.Applications.ViewModels
{
    public class ItemListViewModel: ViewModelBase, IDropTarget, IDragSource
    {
        /// <summary>
        /// Backing collection for the rows; the commands, DataView and ItemsView all read this
        /// field rather than the model list.
        /// </summary>
        private ObservableCollection<ItemViewModel> itemViewModels = new ObservableCollection<ItemViewModel>();
        
        public ItemListViewModel() {
            // ToList takes a snapshot of the model items, so the loop walks a copy rather than the
            // model's own collection.
            foreach (var item in PropertizerModel.Instance.items.ToList<PropertyItem>()) { 
                ItemViewModel viewModel = new ItemViewModel(item, true);
                // Each row is subscribed so that editing any field refreshes the totals and
                // headers in the same notification pass.
                viewModel.PropertyChanged += ItemChanged;
                itemViewModels.Add(viewModel);
            }
            // An empty property name tells WPF that every property changed, so adding or removing
            // a row refreshes every header and total.
            itemViewModels.CollectionChanged += (o, e) =>
            {
                OnPropertyChanged(string.Empty);
            };
            ItemViewModels = itemViewModels;

            // The handler is attached to a static event and captures this instance. Each model
            // reload replaces all rows with fresh wrappers over the model's current items.
            PropertizerModel.onModelChanged += () => { 
                    // Clear raises a Reset CollectionChanged, which already sends the empty-name
                    // notification through the handler above.
                    itemViewModels.Clear();

                    foreach(var item in PropertizerModel.Instance.items.ToList<PropertyItem>()) { 
                        ItemViewModel viewModel = new ItemViewModel(item, false);
                        viewModel.PropertyChanged += ItemChanged;
                        itemViewModels.Add(viewModel);
                    }
                
                    OnPropertyChanged(string.Empty); 
            };
        }
        public string NameHeader {
            get { return PropertizerModel.Instance.items.Count.ToString() + " Property Items"; }
        }

        public string PartyOneHeader { 
            get {
                // The role letter is "P" for a petitioner and "R" for any other role; the header
                // reads as the first name followed by "(P)" or "(R)".
                string role = PropertizerModel.Instance.partyInfo[(int)PartyNumber.One].Role == PartyRole.petitioner ? "P" : "R";
                return PropertizerModel.Instance.partyInfo[(int)PartyNumber.One].firstName +
                    " (" + role + ")";
            }
        }
        
        public string PartyTwoHeader { 
            get {
                string role = PropertizerModel.Instance.partyInfo[(int)PartyNumber.Two].Role == PartyRole.petitioner ? "P" : "R";
                return PropertizerModel.Instance.partyInfo[(int)PartyNumber.Two].firstName +
                    " (" + role + ")";
            }
        }

         #region SelectedItem
        private ItemViewModel selectedItem;

        public ItemViewModel SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Returning early on the same item avoids re-raising notifications and re-querying
                // the commands when a binding writes back the current selection.
                if (selectedItem == value) return;
                selectedItem = value;
                OnPropertyChanged(string.Empty);
                // The remove, insert and minimize commands can run only while an item is selected,
                // so each is asked to re-evaluate CanExecute.
                RemoveItemCommand.RaiseCanExecuteChanged();
                InsertNewItemCommand.RaiseCanExecuteChanged();
                MinimizePaymentCommand.RaiseCanExecuteChanged();
            }
        }

        public bool SelectedItemNotNull { get { return (selectedItem != null); } }

        public string PartyOneSeparateRowHeader { 
            get { return PropertizerModel.Instance.PartyOne.firstName + "'s Separate To " + PropertizerModel.Instance.PartyTwo.firstName + "'s Separate:"; }
        }
            
        
        public string PartyTwoSeparateRowHeader { 
            get { return PropertizerModel.Instance.PartyTwo.firstName + "'s Separate To " + PropertizerModel.Instance.PartyOne.firstName + "'s Separate:"; }
        }

        public decimal PartyOneSeparatePayment {
            // Only the displayed value is rounded. Math.Round on a decimal rounds halves to even,
            // so 2.5 shows as 2 and 3.5 as 4. The setter stores the unrounded value typed in.
            get { return Math.Round(PropertizerModel.Instance.PartyOne.SeparateReceivables.rcvbl.Amount); }
            set {
                PropertizerModel.Instance.PartyOne.SeparateReceivables.rcvbl.Amount = value;
                OnPropertyChanged(string.Empty);
            }
        }
        
        public decimal PartyTwoSeparatePayment {
            get { return Math.Round(PropertizerModel.Instance.PartyTwo.SeparateReceivables.rcvbl.Amount); }
            set {
                PropertizerModel.Instance.PartyTwo.SeparateReceivables.rcvbl.Amount = value;
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// The mirror of party two's separate payment. For example, a payment of 100 gives -100
        /// here.
        /// </summary>
        public decimal PartyTwoToPartyOne {
            get { return Math.Round(-PartyTwoSeparatePayment); }
        }

        public decimal PartyOneToPartyTwo {
            get { return Math.Round(-PartyOneSeparatePayment); }
        }

        public decimal PartyOneReconcile {
            // The result is party two's payment minus party one's payment. With party one at 300
            // and party two at 100, this gives -300 + 100 = -200, and PartyTwoReconcile gives 200,
            // so the two values always have opposite signs.
            get { return Math.Round(PartyOneToPartyTwo + PartyTwoSeparatePayment); }
        }

        public decimal PartyTwoReconcile {
            get { return Math.Round(PartyTwoToPartyOne + PartyOneSeparatePayment); }
        }

        public string PreTaxNetResult
        {
            get
            {
                // Adds the equalizing payment to party one's reconcile amount. A negative net goes
                // to partyInfo[0] and a positive net to partyInfo[1]. For example, 1000 + (-200) =
                // 800 shows as "800 to" party two's first name.
                decimal netAmount = PropertizerModel.Instance.EqualizingPayment + PartyOneReconcile;
                if (netAmount == 0) return "No payment";
                PartyNumber owedBy = (PartyNumber)((netAmount < 0) ? 0 : 1);
                return Math.Round(Math.Abs(netAmount)).ToString("#,##0") + " to " + PropertizerModel.Instance.partyInfo[(int)owedBy].firstName;
            }
        }

        public string[] DivisonSchemes
        {
            get
            {
                // Each entry's position is the DivisionIndex stored on an item, so reordering
                // these strings changes which scheme existing items show. The array is rebuilt on
                // every read so that it carries the current party names and roles.
                return new string[] {
                    "Equity is equally divided", 
                    "Equity is divided using a constant ratio",
                    "Equity is Assigned fully to " + PropertizerModel.Instance.partyInfo[0].firstName + " [" + PropertizerModel.Instance.partyInfo[0].Role +"]",
                    "Equity is Assigned fully to " + PropertizerModel.Instance.partyInfo[1].firstName + " [" + PropertizerModel.Instance.partyInfo[1].Role +"]",
                    "Fixed amount to " + PropertizerModel.Instance.partyInfo[0].firstName + " [" + PropertizerModel.Instance.partyInfo[0].Role + "], balance to " +PropertizerModel.Instance.partyInfo[1].firstName + " [" + PropertizerModel.Instance.partyInfo[1].Role +"]",
                    "Fixed amount to " + PropertizerModel.Instance.partyInfo[1].firstName + " [" + PropertizerModel.Instance.partyInfo[1].Role + "], balance to " +PropertizerModel.Instance.partyInfo[0].firstName + " [" + PropertizerModel.Instance.partyInfo[0].Role +"]"
                };
            }
        }

        public string DivisionSelectedItem
        {
            get
            {
                if (SelectedItemNotNull)
                    return DivisonSchemes[selectedItem.DivisionIndex];
                return string.Empty;
            }
            set {
                // Maps the chosen display string back to its position by string equality. Unknown
                // text (index -1), having no selection, or choosing the same scheme again leaves
                // the item untouched.
                int index = Array.IndexOf<string>(DivisonSchemes, value);
                if (!SelectedItemNotNull || index < 0 || (index == SelectedItem.DivisionIndex)) return;
                SelectedItem.DivisionIndex = index;
            }
        }

        public string PostTaxNetResult
        {
            get
            {
                // Uses the same sign rule as PreTaxNetResult, but the amount is formatted without
                // thousands separators. For example, 1234 shows as "1234 to" the recipient's first
                // name.
                decimal net = PropertizerModel.Instance.PostTaxEqualizingPayment + PartyOneReconcile;
                if ( net == 0) return "No payment";
                PartyNumber owedBy = (PartyNumber)((net < 0) ? 0 : 1);
                return Math.Round(Math.Abs(net)).ToString() + " to " + PropertizerModel.Instance.partyInfo[(int)owedBy].firstName;
            }
        }

        public string AllToPartyOneHeader { 
            // The underscore marks the access-key letter in a WPF menu or button header, and each
            // header places it on a different letter.
            get { return "_All To " + PropertizerModel.Instance.PartyOne.firstName; }
        }
        public string AllToPartyTwoHeader { 
            get { return "A_ll To " + PropertizerModel.Instance.PartyTwo.firstName; }
        }
        public string BalanceToPartyOneHeader { 
            get { return "_Balance to " +PropertizerModel.Instance.PartyOne.firstName; }
        }
        public string BalanceToPartyTwoHeader {
            get { return "Bala_nce to " + PropertizerModel.Instance.PartyTwo.firstName; }
        }

        /// <summary>
        /// Column widths start at 40 and 220 and are raised by their own property names, so they do
        /// not trigger the broad refresh.
        /// </summary>
        private int numberWidth = 40;
        public int NumberWidth { 
            get {  return numberWidth;} 
            set {
                numberWidth = value;
                OnPropertyChanged("NumberWidth");
            }
        }
        private int nameWidth = 220;

        public int NameWidth
        {
            get { return nameWidth; }
            set
            {
                nameWidth = value;
                OnPropertyChanged("NameWidth");
            }
        }
        #endregion

        #region ViewModels
        public ObservableCollection<ItemViewModel> ItemViewModels
        {
            get { return itemViewModels; }
            set { itemViewModels = value; }
        }

        public ListCollectionView ItemsView
        {
            // A new view object is built on every read. Sorting applied to one instance is
            // therefore not kept by the next read, and none of it reaches DataView.
            get { return new ListCollectionView(itemViewModels); }
        }
        #endregion

        #region TotalsBar
        public string TotalJointFMV
        {
            // The "#,##0" format groups thousands; 1234567.5 rounds half to even to 1234568 and
            // shows as "1,234,568".
            get { return Math.Round(PropertizerModel.Instance.TotalJointFMV).ToString("#,##0"); }
        }

        public string TotalJointDebt
        {
            get { return Math.Round(PropertizerModel.Instance.TotalJointDebt).ToString("#,##0"); }
        }

        public string TotalJointEquity
        {
            get { return Math.Round(PropertizerModel.Instance.TotalJointEquity).ToString("#,##0"); }
        }

        public string TotalPartyOnePreTax
        {
            // These totals are not rounded here; the format string from the model decides how they
            // are shown.
            get { return PropertizerModel.Instance.TotalPartyOnePreTax.ToString(PropertizerModel.Instance.NUMBER_PCT_FORMAT); }
        }

        public string TotalPartyTwoPreTax
        {
            get { return PropertizerModel.Instance.TotalPartyTwoPreTax.ToString(PropertizerModel.Instance.NUMBER_PCT_FORMAT); }
        }

        public string TotalTaxBasis
        {
            get { return Math.Round(PropertizerModel.Instance.TotalTaxBasis).ToString("#,##0"); }
        }

        public string TotalPartyOnePostTax
        {
            get { return Math.Round(PropertizerModel.Instance.TotalPartyOnePostTax).ToString("#,##0"); }
        }

        public string TotalPartyTwoPostTax
        {
            get { return Math.Round(PropertizerModel.Instance.TotalPartyTwoPostTax).ToString("#,##0"); }
        }

        public string EqualizingPayment
        {
            get
            {
                // Uses the model's payment alone, without the separate-payment reconcile that
                // PreTaxNetResult adds, but the same sign rule picks the recipient.
                decimal netAmount = PropertizerModel.Instance.EqualizingPayment;
                if ( netAmount == 0) return "No payment";
                PartyNumber owedBy = (PartyNumber)((netAmount < 0) ? 0 : 1);
                return Math.Round(Math.Abs(netAmount)).ToString("#,##0") + " to " + PropertizerModel.Instance.partyInfo[(int)owedBy].firstName;
            }
        }

        public string PostTaxEqualizingPayment
        {
            get
            {
                decimal netAmount = PropertizerModel.Instance.PostTaxEqualizingPayment;            
                if (netAmount == 0) return "No payment";
                PartyNumber owedBy = (PartyNumber)((netAmount < 0) ? 0 : 1);
                return Math.Round(Math.Abs(netAmount)).ToString("#,##0") + " to " + PropertizerModel.Instance.partyInfo[(int)owedBy].firstName;
            }
        }
        #endregion

        #region Error
        public bool HasError { get { return false; } }

        #endregion

        #region RemoveItem Command
        private DelegateCommand removeItemCommand;
        public DelegateCommand RemoveItemCommand
        {
            get
            {
                if (removeItemCommand == null)
                    removeItemCommand = new DelegateCommand(RemoveSelectedFromList, () => { return (SelectedItemNotNull); });
                return removeItemCommand;
            }
        }

        private void RemoveSelectedFromList() {
            // SelectedItem must be non-null here; a null selection reaches the catch, which shows
            // the exception text in a message box.
            try {
                selectedItem.PropertyChanged -= ItemChanged;

                // The position is captured before removal, because IndexOf returns -1 once the row
                // is gone.
                int currentIndex = itemViewModels.IndexOf(SelectedItem);
                int removedItemNumber = SelectedItem.TheItem.Number;

                // The item leaves both the model list and the row collection, and the remaining
                // numbers then close the gap.
                PropertizerModel.Instance.items.Remove(SelectedItem.TheItem);
                itemViewModels.Remove(SelectedItem);
                ShiftListIndex(removedItemNumber);

                // Selection moves to the row above the removed one, or stays at position 0 when
                // the first row was removed. For example, removing position 2 of 5 selects the new
                // position 1. When no rows remain, SelectedItem still holds the removed row.
                if (itemViewModels.Count >= 1) {
                    if (currentIndex != 0) currentIndex--;
                    SelectedItem = itemViewModels.ElementAt(currentIndex);
                }
            }
            catch (NullReferenceException e) {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Decrements the static PropertyItem.ID by one and lowers every Number at or above the
        /// removed one. Removing Number 2 from 1, 2, 3, 4 turns the remaining 1, 3, 4 into 1, 2, 3.
        /// </summary>
        private void ShiftListIndex(int number) { 
            PropertyItem.ID--;
            foreach(var item in ItemViewModels) {
                if (item.Number >= number) { 
                    item.Number--;
                } 
            }
        }

        /// <summary>
        /// Numbers the rows 1 to n in their current collection order and leaves PropertyItem.ID at
        /// n + 1.
        /// </summary>
        private void ReIndexList() { 
            PropertyItem.ID = 1;
            foreach(var item in ItemViewModels) { 
                item.Number = PropertyItem.ID++;
            }
        }        
        #endregion

        #region AddNewItem Command
        private DelegateCommand addNewItemCommand;

        public DelegateCommand AddNewItemCommand
        {
            get
            {
                if (addNewItemCommand == null)
                    addNewItemCommand = new DelegateCommand(() => {
                        // The new row is appended at the end and selected, which also re-queries
                        // the selection-dependent commands.
                        OnCommandExecuting( this,"AddNewItemCommand");
           
                        ItemViewModel newItem = new ItemViewModel();
                        newItem.PropertyChanged += ItemChanged;
                        itemViewModels.Add(newItem);
                        SelectedItem = newItem;
                    });
                return addNewItemCommand;
            }
        }
        #endregion

        #region InsertItem Command
        public DelegateCommand InsertNewItemCommand
        {
            get
            {
                // Unlike the other commands, this one is a new instance on every read. Its
                // parameter is "before" or "after". A null or empty parameter means "before", and
                // any other text that is not "before" in any letter case inserts after.
                return new DelegateCommand(param =>
                {
                    var location = (string)param;
                    if (string.IsNullOrEmpty(location)) location = "before";
                    OnCommandExecuting(this, "InsertNewItemCommand");
                    if (SelectedItemNotNull)
                        InsertNewItem(location.ToLower() == "before");
                }, param =>
                {
                    return (SelectedItemNotNull);
                });
            }
        }

        private void AddModelToCollection(ItemViewModel model)
        {
            model.PropertyChanged += ItemChanged;
            itemViewModels.Add(model);
        }


        private void InsertNewItem(bool before = true)
        {
            // Inserting before takes the selected Number and pushes the selected row down.
            // Inserting after takes the next Number. With the selected row at 3, before renumbers
            // 3, 4, 5 to 4, 5, 6 and the new row gets 3; after renumbers 4, 5 to 5, 6 and the new
            // row gets 4.
            int insertIndex = before ? selectedItem.Number : selectedItem.Number + 1;
            foreach (var item in itemViewModels.Where(p => p.Number >= insertIndex))
                item.Number++;
            ItemViewModel newItem = new ItemViewModel(insertIndex, true);            
            AddModelToCollection(newItem);
            SelectedItem = newItem;
            // The new row was appended at the end of the collection, so sorting by Number moves it
            // to its numbered place in the view.
            SortyByNumber();
        }
        #endregion

        #region MinimizePayment Command
        private DelegateCommand minimizePaymentCommand;

        public DelegateCommand MinimizePaymentCommand
        {
            get
            {
                if (minimizePaymentCommand == null)
                    minimizePaymentCommand = new DelegateCommand(() => {
                        OnCommandExecuting(this,"MinimizePaymentCommand");
                        // The model adjusts the selected item, and the empty-name notification on
                        // that row makes its cells reread the new values.
                        PropertizerModel.Instance.MinimizePayment(SelectedItem.TheItem);
                        SelectedItem.OnPropertyChanged(string.Empty);
                    }, () => { return (SelectedItemNotNull); });
                return minimizePaymentCommand;
            }
        }
        #endregion

        #region sortList


        private DelegateCommand sortColumnCommand;

        public DelegateCommand SortColumnCommand
        {
            get
            {
                if(sortColumnCommand == null)
                    sortColumnCommand = new DelegateCommand(sortList_OnExecuting);
                return sortColumnCommand;
            }
        }

        private ListSortDirection startingDirection = ListSortDirection.Ascending;
        private Dictionary<string, ListSortDirection> directions;

        /// <summary>
        /// The entry point for column-header clicks: clicking the same column again reverses its
        /// direction.
        /// </summary>
        private void sortList_OnExecuting(object parameter)
        {
            OnCommandExecuting(this, "sortList_OnExecuting");
            sortList_OnExecuting(parameter, true);
        }

        private void ToggleSortDirection(string parameter) => directions[parameter] = (directions[parameter] == ListSortDirection.Ascending) ? ListSortDirection.Descending : ListSortDirection.Ascending;

        /// <summary>
        /// Each property remembers its own direction. The first sort of a property is ascending,
        /// and later calls toggle it only when reverseSortDirection is true. Prior sort
        /// descriptions are cleared so that only one column sorts at a time. For example, if Number
        /// was last sorted descending, SortyByNumber keeps it descending.
        /// </summary>
        private void sortList_OnExecuting(object parameter, bool reverseSortDirection = true)
        {
            if (directions is null)
                directions = new Dictionary<string, ListSortDirection>();

            if (directions.ContainsKey(parameter.ToString()))
            {
                if (reverseSortDirection)
                    ToggleSortDirection(parameter.ToString());
            }

            else
                directions[parameter.ToString()] = startingDirection;

            clearSorting();
            var sorting = new SortDescription(parameter.ToString(), directions[parameter.ToString()]);
            DataView.SortDescriptions.Add(sorting);
        }


        private ICollectionView dataView;
        /// <summary>
        /// The default view is cached on first use. It is the view that controls bound directly to
        /// the collection share, so sort descriptions added here change the order shown on screen.
        /// </summary>
        private ICollectionView DataView
        {
            get
            {
                if (dataView is null)
                    dataView = CollectionViewSource.GetDefaultView(itemViewModels);

                return dataView;
            }
        }

        /// <summary>
        /// Compares a named property of two objects read through reflection, numerically when both
        /// values parse as decimals and as strings otherwise. So "9" sorts before "10", where a
        /// string comparison would put "10" first. A descending direction swaps the operands.
        /// </summary>
        private class SortStringsNumberically : IComparer
        {
            private string propertyToSort;
            private ListSortDirection directionToSort;
            internal SortStringsNumberically(string param, ListSortDirection direction)
            {
                propertyToSort = param;
                directionToSort = direction;
            }

            public int Compare(object a, object b)
            {
                string paramA = a.GetType().GetProperty(propertyToSort).GetValue(a).ToString();
                string paramB = b.GetType().GetProperty(propertyToSort).GetValue(b).ToString();
                decimal decA, decB;

                if (decimal.TryParse(paramA, out decA) && decimal.TryParse(paramB, out decB))
                {
                    return (directionToSort == ListSortDirection.Ascending) ? decA.CompareTo(decB) : decB.CompareTo(decA);
                }
                else {
                    return (directionToSort == ListSortDirection.Ascending) ? paramA.CompareTo(paramB) : paramB.CompareTo(paramA);
                }
            } 
        }
        #endregion
        /// <summary>
        /// Starts collapsed. The change notification uses the property's own spelling, so bindings
        /// must use that same name.
        /// </summary>
        private Visibility separatePaymentsVisibility = Visibility.Collapsed;

        public Visibility SeparatePaymentsVisility
        {
            get { return separatePaymentsVisibility; }
            set { separatePaymentsVisibility = value; OnPropertyChanged("SeparatePaymentsVisility"); }
        }

        private void clearSorting() {
            if (DataView.SortDescriptions.Count > 0)
                DataView.SortDescriptions.Clear();
        }

        #region select first item
        /// <summary>
        /// First throws on an empty list, and that exception is swallowed, so an empty list leaves
        /// the selection unchanged.
        /// </summary>
        public void SelectFirstItem()
        {
            try
            {
                SelectedItem = ItemViewModels.First();
            }
            catch (Exception) { }
        }
        #endregion

        #region ItemChanged
        /// <summary>
        /// Any property change on any subscribed row re-raises an all-properties change here, so
        /// the totals follow edits made in the grid.
        /// </summary>
        public void ItemChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(string.Empty);
        }
        #endregion

        #region Drag & Drop Interface Implementation
        internal void SortyByNumber()
        {
            // Passing false keeps Number's stored direction instead of toggling it, so
            // programmatic re-sorts do not flip the order.
            sortList_OnExecuting("Number", false);
        }
        void IDropTarget.DragOver(IDropInfo dropInfo)
        {
            DragDrop.DefaultDropHandler.DragOver(dropInfo);
        }

        void IDropTarget.Drop(IDropInfo dropInfo)
        {
            // The library's default handler moves the dragged row within the target collection
            // before the renumbering.
            DragDrop.DefaultDropHandler.Drop(dropInfo);

            // Rows are renumbered 1 to n in their new collection order, so dragging the third row
            // to the top gives it Number 1. The sort and refresh that follow make the view match.
            int dropIndex = 1;

            foreach (ItemViewModel item in dropInfo.TargetCollection)
                item.Number = dropIndex++;
            SortyByNumber();
            CollectionViewSource.GetDefaultView(dropInfo.TargetCollection).Refresh();
        }
        #endregion
        void IDragSource.StartDrag(IDragInfo dragInfo)
        {
            DragDrop.DefaultDragHandler.StartDrag(dragInfo);
        }

        /// <summary>
        /// Every row can be dragged.
        /// </summary>
        public bool CanStartDrag(IDragInfo dragInfo)
        {
            return true;
        }

        public void Dropped(IDropInfo dropInfo)
        {
        }

        public void DragCancelled()
        {
        }

        public bool TryCatchOccurredException(Exception exception)
        {
            return true;
        }

    }


 
}
