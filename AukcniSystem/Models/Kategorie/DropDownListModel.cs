/*
 * Holds the state of four chained category drop-down lists for a view. For each level, from the
 * main category down through three nested subcategory levels, it keeps the id of the chosen entry
 * and the list of options to show. The option lists have the same shape as those built by
 * KategorieDotazy's Get...List methods, with the category name as text and its id as value.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace AukcniSystem.Models.Kategorie
{
    public class DropDownListModel
    {
        /// <summary>
        /// Selected id of the top level; like every int field here it is 0 until assigned.
        /// </summary>
        int _idHlavniKategorie;
        /// <summary>
        /// Option lists are null, not empty, until a list is assigned, so a view reading an unset
        /// level gets null.
        /// </summary>
        List<SelectListItem> _hlavniKategorieValue;

        int _idPodKategorie;
        List<SelectListItem> _podkategorieValue;

        /// <summary>
        /// Third level: a subcategory of the chosen subcategory.
        /// </summary>
        int _idPodPodKatgorie;
        List<SelectListItem> _podPodkategorieValue;

        /// <summary>
        /// Fourth and deepest level.
        /// </summary>
        int _id3PodKatgorie;
        List<SelectListItem> _TriXPodkategorieValue;

        /// <summary>
        /// Each property only reads or writes its backing field with no checks, so setting a
        /// higher-level id neither clears nor reloads the lower levels.
        /// </summary>
        public int idHlavniKategorie
        {
            get
            {
                return _idHlavniKategorie;
            }
            set
            {
                _idHlavniKategorie = value;
            }
        }

        /// <summary>
        /// The list is stored by reference, so later changes to the assigned list show through this
        /// property.
        /// </summary>
        public List<SelectListItem> HlavniKategorieValue
        {
            get
            {
                return _hlavniKategorieValue;
            }
            set
            {
                _hlavniKategorieValue = value;
            }
        }

       public int idPodKategorie
        {
            get
            {
                return _idPodKategorie;
            }
            set
            {
                _idPodKategorie = value;
            }
        }

        public List<SelectListItem> PodkategorieValue 
        {
            get
            {
                return _podkategorieValue;
            }
            set
            {
                _podkategorieValue = value;
            }
        }

        public int idPodPodKatgorie
        {
            get
            {
                return _idPodPodKatgorie;
            }
            set
            {
                _idPodPodKatgorie = value;
            }
        }

        public List<SelectListItem> PodPodkategorieValue
        {
            get
            {
                return _podPodkategorieValue;
            }
            set
            {
                _podPodkategorieValue = value;
            }
        }

        public int id3PodKatgorie
        {
            get
            {
                return _id3PodKatgorie;
            }
            set
            {
                _id3PodKatgorie = value;
            }
        }

        public List<SelectListItem> TriXPodkategorieValue
        {
            get
            {
                return _TriXPodkategorieValue;
            }
            set
            {
                _TriXPodkategorieValue = value;
            }
        }
    }
}
