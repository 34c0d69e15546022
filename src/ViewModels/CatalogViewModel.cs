/*
 * Presents the tea catalog with a details panel, filtering by type and country, and hiding
 * zero-cost items from users without privilege. Every displayed list is rebuilt from TeaRepository
 * by applyFilter, which runs on filter changes, on user changes and after each repository add,
 * update or delete event. The filter choice lists put a no-filter constant ahead of the
 * repository's types and countries. The details panel shows either a selected catalog tea or a
 * blank new tea from TeaModel.CreateNewTea.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TeaRoomMVVM.DataAccess;
using System.Collections.ObjectModel;
using TeaRoomMVVM.Models;
using System.Windows.Input;
using TeaRoomMVVM.Commands;
using System.Windows.Forms;

namespace TeaRoomMVVM.ViewModels
{
    class CatalogViewModel : ViewModelBase
    {
        #region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="teaRepository"></param>
        /// <param name="user"></param>
        public CatalogViewModel(TeaRepository teaRepository, UserModel user)
        {
            if (teaRepository == null)
                throw new ArgumentException("teaRepository");
            if (user == null)
                throw new ArgumentException("user");

            _teaRepository = teaRepository;
            // Add, update and delete events from the repository are the only triggers that refresh
            // the catalog after edits; each handler also confirms the change in a message box.
            _teaRepository.TeaAdded += new EventHandler<TeaChangedEventArgs>(OnTeaAddedToRepository);
            _teaRepository.TeaUpdated += new EventHandler<TeaChangedEventArgs>(OnTeaUpdatedToRepository);
            _teaRepository.TeaDeleted += new EventHandler<TeaChangedEventArgs>(OnTeaDeletedFromRepository);
            _user = user;

            loadTeaViewModels();

            // The details panel starts on a blank tea, so it opens ready to enter a new item
            // rather than showing a catalog entry.
            SelectedTea = new TeaViewModel(TeaModel.CreateNewTea(), _teaRepository);
        }

        /// <summary>
        /// Kolekce Sortimentů v Katalogu
        /// </summary>
        public ObservableCollection<TeaViewModel> TeaCatalog
        {
            get;
            private set;
        }

        
        /// <summary>
        /// Vybraný Sortiment v Katalogu se zobrazenými detaily
        /// </summary>
        public TeaViewModel SelectedTea
        {
            get
            {
                return _selectedTea;
            }
            set
            {
                if (value == _selectedTea)
                    return;

                _selectedTea = value;
                base.OnPropertyChanged("SelectedTea");
            }
        }

        /// <summary>
        /// Uživatel nemá oprávnění měnit katalog
        /// </summary>
        public bool HasNotPrivilege
        {
            get
            {
                return !HasPrivilege;
            }
        }

        /// <summary>
        /// Uživatel má oprávnění měnit katalog
        /// </summary>
        public bool HasPrivilege
        {
            get
            {
                // Privilege controls both the two flags the view binds to and, inside applyFilter,
                // whether zero-cost teas are listed.
                return UserModel.hasUserPrivilege(_user);
            }
        }

        /// <summary>
        /// Filter pro výpis podle druhu sortimentu
        /// </summary>
        public string FilterType {
            get
            {
                return _filterType;
            }
            set
            {
                if (value == _filterType)
                    return;

                _filterType = value;

                // The list is refiltered before the notification, so the catalog already matches
                // when the view reacts to FilterType.
                applyFilter();

                base.OnPropertyChanged("FilterType");
            }
        }

        /// <summary>
        /// Filter pro výpis podle země původu
        /// </summary>
        public string FilterCountry
        {
            get
            {
                return _filterCountry;
            }
            set
            {
                if (value == _filterCountry)
                    return;

                _filterCountry = value;

                applyFilter();

                base.OnPropertyChanged("FilterCountry");
            }
        }

        /// <summary>
        /// Vyfiltruje výpis na základě filterů
        /// </summary>
        private void applyFilter()
        {
            // A filter equal to the no-filter constant, or still null, places no restriction on
            // that field. Example: type left unset and country set to a value C gives every tea
            // whose Country is C. A user without privilege also sees only teas with Cost above 0.
            var type = FilterType == CatalogViewModel.filterTeaTypes  ? null : FilterType;
            var country = FilterCountry == CatalogViewModel.filterCountries  ? null : FilterCountry;
            // The collection is rebuilt from the repository each time rather than by narrowing
            // TeaCatalog, so successive filters never compound.
            TeaCatalog = new ObservableCollection<TeaViewModel>(_teaRepository.GetAllTea().Where(t => (type == null || t.Type == type) && (country == null || t.Country == country) &&
                                                                                                       (HasPrivilege || t.Cost > 0)).Select(t => new TeaViewModel(t, _teaRepository)).ToList());
            OnPropertyChanged("TeaCatalog");
        }

        /// <summary>
        /// Kolekce typů sortimentu
        /// </summary>
        public IEnumerable<string> TeaTypes
        {
            get
            {
                return _teaRepository.GetTeaTypes();
            }
        }

        /// <summary>
        /// Kolekce zemí původu sortimentu
        /// </summary>
        public IEnumerable<string> TeaCountries
        {
            get
            {
                return _teaRepository.GetTeaCountries();
            }
        }


        public IEnumerable<string> FilterTeaTypes
        {
            get
            {
                IList<string> types = new List<string>();
                    // The no-filter constant goes first so it heads the choice list, followed by
                    // every type the repository reports.
                    types.Add(filterTeaTypes);
                foreach (var type in TeaTypes)
                    types.Add(type);
                return types;
            }
        }

        public IEnumerable<string> FilterTeaCountries
        {
            get
            {
                IList<string> countries = new List<string>();
                // The same arrangement as FilterTeaTypes, with the no-filter constant first,
                // followed by the repository's countries.
                countries.Add(filterCountries);
                foreach (var country in TeaCountries)
                    countries.Add(country);
                return countries;
            }
        }

        /// <summary>
        /// Založí nový sortiment
        /// </summary>
        public ICommand NewCommand
        {
            get
            {
                if (_newCommand == null)
                    _newCommand = new DelegateCommand((param) => New());
                return _newCommand;
            }
        }

        /// <summary>
        /// Nastaví výpis na detaily nového sortimentu
        /// </summary>
        public void New()
        {
            SelectedTea = new TeaViewModel(TeaModel.CreateNewTea(), _teaRepository);
        }

        /// <summary>
        /// Nastaví aktuálně přihlášeného uživatele
        /// </summary>
        /// <param name="user"></param>
        public void setUser(UserModel user) 
        {
            if (user == null)
                throw new ArgumentException("user");

            _user = user;

            // Reloading is needed because the user's privilege decides whether zero-cost teas are
            // listed. The selection is reset to a blank tea for the new user.
            loadTeaViewModels();
            SelectedTea = new TeaViewModel(TeaModel.CreateNewTea(), _teaRepository);
        }

        #endregion

        #region Private members

        /// <summary>
        /// Načte všechny sortimenty
        /// </summary>
        private void loadTeaViewModels()
        {
            // The full list is built here, but applyFilter immediately replaces TeaCatalog with a
            // filtered list read again from the repository.
            var temp = _teaRepository.GetAllTea().Select( tea => new TeaViewModel(tea, _teaRepository)).ToList();

            TeaCatalog = new ObservableCollection<TeaViewModel>(temp);
            applyFilter();
        }

        /// <summary>
        /// Event nastane když je sortiment přidán do katalogu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTeaAddedToRepository(object sender, TeaChangedEventArgs e)
        {
            TeaViewModel teaVM = new TeaViewModel(e.ChangedTea, _teaRepository);
            // The add and sort steps act on a collection that applyFilter then replaces, so the
            // shown list is the filtered repository data; the details switch to the stored tea.
            TeaCatalog.Add(teaVM);
            TeaCatalog = new ObservableCollection<TeaViewModel>(from c in TeaCatalog
                                                                orderby c.Name
                                                                select c);
            teaVM.IsSelected = true;
            applyFilter();
            SelectedTea = teaVM;
            OnPropertyChanged("TeaCatalog");
            System.Windows.Forms.MessageBox.Show("Sortiment byl zařazen do katalogu." + Environment.NewLine + "Sortiment: " + e.ChangedTea.Name + Environment.NewLine,
                                        "Úspěšné přidání sortminetu",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Event nastane když je aktualizován sortiment v katalogu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTeaUpdatedToRepository(object sender, TeaChangedEventArgs e)
        {
            // This copy is replaced by applyFilter right after, which reads the updated tea from
            // the repository.
            TeaCatalog = new ObservableCollection<TeaViewModel>(TeaCatalog);
            applyFilter();
            OnPropertyChanged("TeaCatalog");
            System.Windows.Forms.MessageBox.Show("Sortiment byl upraven." + Environment.NewLine + "Sortiment: " + e.ChangedTea.Name + Environment.NewLine,
                                        "Úspěšná úprava sortimentu",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Event nastane v případě že je sortiment odstraněn z katalogu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTeaDeletedFromRepository(object sender, TeaChangedEventArgs e)
        {
            var temp = _teaRepository.GetAllTea().Select(tea => new TeaViewModel(tea, _teaRepository)).ToList();
            TeaCatalog = new ObservableCollection<TeaViewModel>(temp);
            applyFilter();
            OnPropertyChanged("TeaCatalog");
            // The details switch to a blank tea because the deleted entry may have been the one
            // displayed.
            SelectedTea = new TeaViewModel(TeaModel.CreateNewTea(), _teaRepository);
            System.Windows.Forms.MessageBox.Show("Sortiment byl vyřazen z katalogu." + Environment.NewLine + "Sortiment: " + e.ChangedTea.Name + Environment.NewLine,
                                        "Úspěšné odstranění sortimentu",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Information);
        }

        #endregion

        private readonly TeaRepository _teaRepository;
        private TeaViewModel _selectedTea;
        private ICommand _newCommand;
        private UserModel _user;
        private string _filterType;
        private string _filterCountry;
        /// <summary>
        /// Both constants hold the same value, which applyFilter compares each filter against.
        /// </summary>
        private const string filterTeaTypes = "vše";
        private const string filterCountries = "vše";
    }
}
