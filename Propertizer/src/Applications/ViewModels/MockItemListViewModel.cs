/*
 * Builds the base list view model, then replaces its rows with six fixed ItemViewModel entries
 * defined here. The names, values and category are set in the list initializer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using GongSolutions.Wpf.DragDrop;
using System.Waf.Applications;
using Propertizer.Domain;

namespace Propertizer.Applications.ViewModels
{
    public class MockItemListViewModel : ItemListViewModel
    {
        public MockItemListViewModel() : base()
        #region MockItems
        {
            // Clearing this collection also triggers the base constructor's all-properties
            // notification. The rows added here are not subscribed to ItemChanged.
            ItemViewModels.Clear();
            foreach (var item in MockItems)
                ItemViewModels.Add(item);
        }

        /// <summary>
        /// The list is static, so every instance shows the same row objects.
        /// </summary>
        static List<ItemViewModel> MockItems = new List<ItemViewModel>()
        {
            new ItemViewModel(){Name = "Car", FMV = 25000},
            new ItemViewModel(){Name = "House", FMV = 25000},
            new ItemViewModel(){Name = "401K", FMV = 25000},
            new ItemViewModel(){Name = "Savings", FMV = 25000},
            new ItemViewModel(){Name = "Checking", FMV = 25000},
            new ItemViewModel(){Name = "Rental House", FMV = 400000, Category = CategoryEnum.REALESTATE.ToString()}
        };
        #endregion
    }
}
