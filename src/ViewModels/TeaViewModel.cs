/*
 * Wraps one TeaModel for editing and ordering. Property setters write straight into the model and
 * raise a change notification only when the value really differs. Commands save or delete the
 * model through TeaRepository, load a picture from disk into it, or broadcast the model through
 * the Mediator under the OrderedTeaModel message. Validation combines the model's own
 * IDataErrorInfo errors with checks that the type and country exist in the repository. Each
 * validation read asks WPF to re-query command states, so Save and Delete turn on and off as
 * errors change.
 */
using System;
using System.Linq;

using TeaRoomMVVM.Models;
using TeaRoomMVVM.Commands;
using TeaRoomMVVM.Messages;
using TeaRoomMVVM.DataAccess;

using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using System.Data.Linq;
using System.Windows;

namespace TeaRoomMVVM.ViewModels
{
    class TeaViewModel : ViewModelBase, IDataErrorInfo
    {
        private readonly TeaModel _tea;
        private readonly TeaRepository _teaRepository; //kvuli datum pro Combo Box se sortimenty
        private bool _isSelected;
        private ICommand _saveCommand;
        private ICommand _deleteCommand;
        private ICommand _loadCommand;
        
        //objednavani
        private ICommand _orderTeaCommand;

        public TeaViewModel(TeaModel tea, TeaRepository teaRepository)
        {
            // Both dependencies are required; a null throws ArgumentException naming the
            // parameter.
            if (tea == null) throw new ArgumentException("tea");
            if (teaRepository == null) throw new ArgumentException("teaRepository");
            this._tea = tea;
            this._teaRepository = teaRepository;
        }
        
        #region Models accessing
        public string Name
        {
            get { return _tea.Name; }
            set
            {
                if (value == _tea.Name)
                    return;

                _tea.Name = value;

                base.OnPropertyChanged("Name");
            }
        }

        public string Type
        {
            get { return _tea.Type; }
            set
            {
                if (value == _tea.Type)
                    return;

                _tea.Type = value;

                base.OnPropertyChanged("Type");
            }
        }

        public string Country
        {
            get { return _tea.Country; }
            set
            {
                if (value == _tea.Country)
                    return;

                _tea.Country = value;

                base.OnPropertyChanged("Country");
            }
        }

        public string Description
        {
            get { return _tea.Description; }
            set
            {
                if (value == _tea.Description)
                    return;

                _tea.Description = value;

                base.OnPropertyChanged("Description");
            }
        }

        public System.Windows.Media.Imaging.BitmapImage Image
        {
            get { return _tea.Image; }
            set
            {
                if (value == _tea.Image)
                    return;

                _tea.Image = value;

                base.OnPropertyChanged("Image");
            }
        }
        
        /// <summary>
        /// Exposes the decimal cost as text, formatted and parsed with the current culture. Text
        /// that doesn't parse leaves the model's cost as it was, but the change notification is
        /// still raised. For example, typing "abc" over a cost of 40 keeps 40.
        /// </summary>
        public string Cost
        {
            get { return _tea.Cost.ToString(); }
            set
            {
                // The comparison uses the formatted current cost, so entering the same text again
                // is a no-op.
                if (value == _tea.Cost.ToString())
                    return;

                decimal result;

                if (Decimal.TryParse(value, out result))
                    _tea.Cost = result;
                // Empty text fails TryParse, so this separate branch is what turns a cleared box
                // into a cost of 0.
                if (value == String.Empty)
                    _tea.Cost = 0;

                base.OnPropertyChanged("Cost");

            }
        }
        #endregion //Models accesing

        #region Commands

        /// <summary>
        /// CanOrder and CanDelete both require selection, so those commands stay disabled for a tea
        /// that isn't selected.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value == _isSelected)
                    return;

                _isSelected = value;

                base.OnPropertyChanged("IsSelected");
            }
        }
        
        public ICommand SaveCommand
        {
            get
            {
                // Commands are created on first read and reused; their CanExecute reads the
                // private validation properties below.
                if (_saveCommand == null)
                    _saveCommand = new DelegateCommand(param => this.Save(),
                                                        param => this.CanSave);
                return _saveCommand;
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null)
                    _deleteCommand = new DelegateCommand(param => this.Delete(),
                    param => this.CanDelete);
                return _deleteCommand;
            }
        }

        /// <summary>
        /// Image loading shares CanSave, so the picture can only be changed while the model is
        /// valid.
        /// </summary>
        public ICommand LoadImageCommand
        {
            get
            {
                if (_loadCommand == null) //prvotni naplneni
                    _loadCommand = new DelegateCommand(param => LoadImage(),
                                                        param => CanSave);
                return _loadCommand;
            }
        }

        public ICommand OrderTeaCommand
        {
            get
            {
                if (_orderTeaCommand == null) //prvotni naplneni
                    _orderTeaCommand = new DelegateCommand(param => this.OrderTea(),
                                                        param => this.CanOrder);
                return _orderTeaCommand;
            }
        }
        #endregion //Commands

        #region Save, Delete, LoadImage, OrderTea

        /// <summary>
        /// Any exception from the repository becomes an error message box; the edited values stay
        /// in the model.
        /// </summary>
        private void Save()
        {
            try
            {
                _teaRepository.SaveTea(this._tea);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Nastala neočekávaná chyba při ukládání nebo uprávě produktu.", "Neočekávaná chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A failed delete is reported with the message's own hint that only unordered items can be
        /// deleted and that a cost of 0 hides the item from users with lower rights instead.
        /// </summary>
        private void Delete()
        {
            try
            {
                _teaRepository.DeleteTea(this._tea);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Smazat lze pouze sortiment, který nebyl součástí žádné objednávky." + Environment.NewLine + Environment.NewLine + "Nastavením ceny na 0 lze docílit, aby nebyl produkt zobrazován uživatelům s nižšími právy. Změna ceny neovlivní dříve provedené objednávky." , "Neúspěšné smazání sortminetu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void LoadImage()
        {
            // Uses the Windows Forms file dialog, which is why the result is compared with
            // DialogResult.OK.
            var dialog = new OpenFileDialog();

            dialog.Filter = "JPEG Files (*.jpeg)|*.jpeg|PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|GIF Files (*.gif)|*.gif"; //Filter fiiles by extension
            // FilterIndex counts from 1, so 3 preselects the third pair in Filter, JPG Files
            // (*.jpg).
            dialog.FilterIndex = 3;//Image
            dialog.RestoreDirectory = true;//Restores the selected file path after closing the dialog

            // The file's bytes are converted to a bitmap and assigned through Image, so the change
            // notification fires and bound views refresh.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string selectedFileName = dialog.FileName;

                //novy obrazek nacist jako pole byte
                byte[] imageBytes = System.IO.File.ReadAllBytes(selectedFileName);

                //prepis souboru v aktualni instanci
                this.Image = TeaModel.ImageConvert(imageBytes);
            }
        }
        /// <summary>
        /// Only forwards to OnTeaOrdered, which is public so the broadcast can also be raised
        /// without the command.
        /// </summary>
        private void OrderTea()
        {
            OnTeaOrdered();
        }
        #endregion //Save, Delete, LoadImage, OrderTea

        #region validace
        private bool CanSave
        {
            get { return this._tea.IsValid; }
        }
        /// <summary>
        /// Needs a positive cost and a selection; for example, a tea priced at 0 can't be ordered
        /// even when selected.
        /// </summary>
        private bool CanOrder
        {
            get
            {
                if (_tea.Cost > 0 && IsSelected == true)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Delete is allowed only for a valid model that is currently selected.
        /// </summary>
        private bool CanDelete
        {
            get
            {
                if (_tea.IsValid == true && IsSelected == true)
                    return true;
                else
                    return false;
            }
        }

        public void OnTeaOrdered()
        {
           // Colleagues registered for OrderedTeaModel receive the TeaModel itself, not this view
           // model.
           Mediator.NotifyColleagues<TeaModel>(MediatorMessages.OrderedTeaModel, this._tea);
        }

        #endregion //Validation

        #region IDataErrorInfo Viewmodel specific
        string IDataErrorInfo.Error
        {
            // The object-level error is taken from the model as is; the repository checks apply
            // only per property.
            get { return (_tea as IDataErrorInfo).Error; }
        }

        /// <summary>
        /// Called by WPF binding for each validated property. For Type and Country, the model's own
        /// error wins; only when it has none is the value checked against the repository's lists.
        /// For example, a Type missing from GetTeaTypes gets the not-in-database message. Each such
        /// check queries the repository again.
        /// </summary>
        string IDataErrorInfo.this[string propertyName]
        {
            get
            {
                //pro Binding
                string errorMessage = null;

                if (propertyName == "Type") //je zadan platny Typ -> existuje v DB
                {
                    errorMessage = (_tea as IDataErrorInfo)[propertyName];
                    if (errorMessage == null)
                        if (!this._teaRepository.GetTeaTypes().Contains(this.Type))
                            errorMessage = "Zadaný typ není veden v databázi.";
                }
                else if (propertyName == "Country") //je zadana platna zeme -> existuje v DB
                {
                    errorMessage = (_tea as IDataErrorInfo)[propertyName];
                    if (errorMessage == null)
                        if (!this._teaRepository.GetTeaCountries().Contains(this.Country))
                            errorMessage = "Zadaná země není vedena v databázi.";
                }
                else
                {
                    errorMessage = (_tea as IDataErrorInfo)[propertyName];
                }

                // Makes CommandManager raise RequerySuggested, so command CanExecute states such
                // as CanSave are re-checked as validation results change.
                CommandManager.InvalidateRequerySuggested();
                return errorMessage;
            }
        }

        #endregion //IDataErrorInfo Viewmodel specific


    }

}
