/*
 * Keeps a list of description/value entries for a WinForms ComboBox, where one shown entry can
 * stand for several values of type T. Entries are added first, then AddItemsToCombobox fills the
 * box so its item positions match the list. Every lookup and selection relies on that shared
 * index, choosing by value and reading back the first value of the selected entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WorkBench.UI.Configurator
{
    //this can have multiple values that map to a single item on a combobox.
    public class ComboBoxMapper<T>
    {
        public T selectedItem
        {
            // Uses the box's SelectedIndex directly, so with nothing selected the index is -1 and
            // the list lookup throws; check SelectedItemIsNull first.
            get { return GetFirstSelectedItemType(); }
        }

        public bool SelectedItemIsNull
        {
            get { return cmb.SelectedItem == null; }
        }

        ComboBox cmb = null;
        /// <summary>
        /// Entry i here must match combo box item i for the index-based methods to return the right
        /// values.
        /// </summary>
        List<ComboItem<T>> items = new List<ComboItem<T>>();

        public ComboBoxMapper( ComboBox cmb )
        {
            this.cmb = cmb;
        }

        /// <summary>
        /// Only the internal list is cleared; the combo box keeps its items until
        /// AddItemsToCombobox runs again.
        /// </summary>
        public void ClearItems()
        {
            items.Clear();
        }

        public void AddItem( string description , T itemType )
        {
            items.Add( new ComboItem<T>( description , new T[] { itemType } ) );
        }

        public void AddItem( string description , T[] itemTypes )
        {
            items.Add( new ComboItem<T>( description , itemTypes ) );
        }

        public string GetDescription( int index )
        {
            return items[ index ].description;
        }

        T GetFirstItemType( int index )//assumes valid index
        {
            return items[ index ].types[ 0 ];
        }
        T GetFirstSelectedItemType()
        {
            return GetFirstItemType( cmb.SelectedIndex );
        }

        public T GetSpecificItemType( int itemIndex , int typeIndex )
        {
            return items[ itemIndex ].types[ typeIndex ];
        }

        /// <summary>
        /// Scans entries in order and returns the first one holding an equal value, so entries
        /// {A,B} then {B} give index 0 for B.
        /// </summary>
        public int GetItemIndexOf( T matchType )//if not found, returns -1
        {
            for( int i = 0 ; i < items.Count ; i++ )
                foreach( T type in items[ i ].types )
                    if( type.Equals( matchType ) )
                        return i;
            return -1;      //not found
        }

        public bool ContainsType( T matchType )
        {
            return( GetItemIndexOf( matchType ) != -1 );
        }

        public bool Select( T matchType )  //return false if not found
        {
            for( int i = 0 ; i < items.Count ; i++ )
                foreach( T type in items[ i ].types )
                    if( type.Equals( matchType ) )
                    {
                        cmb.SelectedIndex = i;
                        return true;//found
                    }
            return false;   //not found
        }

        public bool Select_NullIfNotFound( T matchType )  //return false if not found
        {
            if( !Select( matchType ) )
            {
                // Leaves the box with no selection, which makes SelectedItemIsNull true.
                cmb.SelectedItem = null;
                return false;
            }
            return true;
        }

        string[] GetAllDescriptions()
        {
            string[] descriptions = new string[ items.Count ];
            for( int i = 0 ; i < items.Count ; i++ )
                descriptions[ i ] = items[ i ].description;
            return descriptions;
        }

        public void AddItemsToCombobox()
        {
            cmb.Items.Clear();
            // Descriptions go in list order, so box index i shows entry i.
            cmb.Items.AddRange( GetAllDescriptions() );
        }
    }

    public class ComboItem<T>
    {
        public string description;
        public T[] types;
        public ComboItem( string description , T[] types )
        {
            this.description = description;
            this.types = types;
        }
    }
}//end of namespace
