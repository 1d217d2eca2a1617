/*
 * Maps one row of the dbo.uzivatel table to an object for LINQ to SQL and carries the form checks
 * used for that row. Each column setter raises PropertyChanging before a real change and
 * PropertyChanged after it, which lets the change tracker record edits. Six child collections are
 * EntitySets whose attach and detach callbacks set or clear the child's back-reference to this
 * object. The role reference keeps _id_role in step with the assigned role and updates that role's
 * uzivatels collection. GetRuleViolations lists missing required fields; IsValid and OnValidate
 * build on it, and OnValidate throws when any rule is broken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data; 
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Collections;
using System.Web.Mvc;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;




namespace AukcniSystem.Models
{
    /// <summary>
    /// Binds the class to the dbo.uzivatel table; the Column and Association attributes below bind
    /// each member to a column or relation.
    /// </summary>
    [Table(Name = "dbo.uzivatel")]
    public class uzivatel : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging
        /// event, so no new args object is made per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _id_uzivatele;
        private string _nick;
        private string _titul;
        private string _jmeno;
        private string _prijmeni;
        private DateTime _datum_narozeni;
        private string _mail;
        private string _mobil;
        private string _icq;
        private string _jabber;
        private string _skype;
        private string _msn;
        private DateTime _datum_registrace;
        private int _id_role;
        private string _heslo;
        /// <summary>
        /// Child rows that point back at this object; each set is given its attach and detach
        /// callbacks in the constructor.
        /// </summary>
        private EntitySet<aukce> _aukces;
        private EntitySet<interni_zpravy> _interni_zpravies;
        private EntitySet<prihozy_aukce> _prihozy_aukces;
        private EntitySet<prijemce_interni_zpravy> _prijemce_interni_zpravies;
        private EntitySet<sledovani_aukci> _sledovani_aukcis;
        private EntitySet<uziv_adresa> _uziv_adresas;
        /// <summary>
        /// Holds the related role, with its loaded or assigned state; id_role and role both consult
        /// it.
        /// </summary>
        private EntityRef<role> _role;

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wires each EntitySet to its callbacks so that adding or removing a child keeps the
        /// child's uzivatel reference in step with the collection.
        /// </summary>
        public uzivatel()
        {
            _aukces = new EntitySet<aukce>(new Action<aukce>(attach_aukces), new Action<aukce>(detach_aukces));
            _interni_zpravies = new EntitySet<interni_zpravy>(new Action<interni_zpravy>(attach_interni_zpravies), new Action<interni_zpravy>(detach_interni_zpravies));
            _prihozy_aukces = new EntitySet<prihozy_aukce>(new Action<prihozy_aukce>(attach_prihozy_aukces), new Action<prihozy_aukce>(detach_prihozy_aukces));
            _prijemce_interni_zpravies = new EntitySet<prijemce_interni_zpravy>(new Action<prijemce_interni_zpravy>(attach_prijemce_interni_zpravies), new Action<prijemce_interni_zpravy>(detach_prijemce_interni_zpravies));
            _sledovani_aukcis = new EntitySet<sledovani_aukci>(new Action<sledovani_aukci>(attach_sledovani_aukcis), new Action<sledovani_aukci>(detach_sledovani_aukcis));
            _uziv_adresas = new EntitySet<uziv_adresa>(new Action<uziv_adresa>(attach_uziv_adresas), new Action<uziv_adresa>(detach_uziv_adresas));
            // Starts with no loaded or assigned value, so id_role can still be set directly until
            // a role is assigned or loaded.
            _role = default(EntityRef<role>);
        }

        /// <summary>
        /// Identity primary key filled in by the database; AutoSync.OnInsert reads the generated
        /// value back into the object after an insert.
        /// </summary>
        [Column(Storage = "_id_uzivatele", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long id_uzivatele
        {
            get
            {
                return _id_uzivatele;
            }
            set
            {
                // Events fire only when the value really differs, so writing the same value back
                // does not mark the entity as changed.
                if (_id_uzivatele != value)
                {
                    SendPropertyChanging();
                    _id_uzivatele = value;
                    SendPropertyChanged("id_uzivatele");
                }
            }
        }

        /// <summary>
        /// AutoSync.Always refreshes nick from the database after inserts and updates as well.
        /// </summary>
        [Column(Storage = "_nick", AutoSync = AutoSync.Always, DbType = "NVarChar(30) NOT NULL", CanBeNull = false)]
        public string nick
        {
            get
            {
                return _nick;
            }
            set
            {
                if (_nick != value)
                {
                    SendPropertyChanging();
                    _nick = value;
                    SendPropertyChanged("nick");
                }
            }
        }

        /// <summary>
        /// Fixed-length NChar(10) column, so shorter values come back from the database padded with
        /// trailing spaces.
        /// </summary>
        [Column(Storage = "_titul", DbType = "NChar(10)")]
        public string titul
        {
            get
            {
                return _titul;
            }
            set
            {
                if (_titul != value)
                {
                    SendPropertyChanging();
                    _titul = value;
                    SendPropertyChanged("titul");
                }
            }
        }

        [Column(Storage = "_jmeno", DbType = "NVarChar(30) NOT NULL", CanBeNull = false)]
        public string jmeno
        {
            get
            {
                return _jmeno;
            }
            set
            {
                if (_jmeno != value)
                {
                    SendPropertyChanging();
                    _jmeno = value;
                    SendPropertyChanged("jmeno");
                }
            }
        }

        [Column(Storage = "_prijmeni", DbType = "NVarChar(40) NOT NULL", CanBeNull = false)]
        public string prijmeni
        {
            get
            {
                return _prijmeni;
            }
            set
            {
                if (_prijmeni != value)
                {
                    SendPropertyChanging();
                    _prijmeni = value;
                    SendPropertyChanged("prijmeni");
                }
            }
        }

        /// <summary>
        /// Non-nullable DateTime; if never set it stays DateTime.MinValue, which lies below the SQL
        /// DateTime range that starts in year 1753, so it must be set before an insert.
        /// </summary>
        [Column(Storage = "_datum_narozeni", DbType = "DateTime NOT NULL")]
        public DateTime datum_narozeni
        {
            get
            {
                return _datum_narozeni;
            }
            set
            {
                if (_datum_narozeni != value)
                {
                    SendPropertyChanging();
                    _datum_narozeni = value;
                    SendPropertyChanged("datum_narozeni");
                }
            }
        }

        [Column(Storage = "_mail", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string mail
        {
            get
            {
                return _mail;
            }
            set
            {
                if (_mail != value)
                {
                    SendPropertyChanging();
                    _mail = value;
                    SendPropertyChanged("mail");
                }
            }
        }

        /// <summary>
        /// Holds at most nine characters in the database.
        /// </summary>
        [Column(Storage = "_mobil", DbType = "NVarChar(9)")]
        public string mobil
        {
            get
            {
                return _mobil;
            }
            set
            {
                if (_mobil != value)
                {
                    SendPropertyChanging();
                    _mobil = value;
                    SendPropertyChanged("mobil");
                }
            }
        }

        [Column(Storage = "_icq", DbType = "NVarChar(30)")]
        public string icq
        {
            get
            {
                return _icq;
            }
            set
            {
                if (_icq != value)
                {
                    SendPropertyChanging();
                    _icq = value;
                    SendPropertyChanged("icq");
                }
            }
        }

        [Column(Storage = "_jabber", DbType = "NVarChar(50)")]
        public string jabber
        {
            get
            {
                return _jabber;
            }
            set
            {
                if (_jabber != value)
                {
                    SendPropertyChanging();
                    _jabber = value;
                    SendPropertyChanged("jabber");
                }
            }
        }

        [Column(Storage = "_skype", DbType = "NVarChar(50)")]
        public string skype
        {
            get
            {
                return _skype;
            }
            set
            {
                if (_skype != value)
                {
                    SendPropertyChanging();
                    _skype = value;
                    SendPropertyChanged("skype");
                }
            }
        }

        [Column(Storage = "_msn", DbType = "NVarChar(100)")]
        public string msn
        {
            get
            {
                return _msn;
            }
            set
            {
                if (_msn != value)
                {
                    SendPropertyChanging();
                    _msn = value;
                    SendPropertyChanged("msn");
                }
            }
        }

        /// <summary>
        /// Like datum_narozeni, this must be set before insert, since the column is NOT NULL and
        /// the CLR default is below the SQL DateTime range.
        /// </summary>
        [Column(Storage = "_datum_registrace", DbType = "DateTime NOT NULL")]
        public DateTime datum_registrace
        {
            get
            {
                return _datum_registrace;
            }
            set
            {
                if (_datum_registrace != value)
                {
                    SendPropertyChanging();
                    _datum_registrace = value;
                    SendPropertyChanged("datum_registrace");
                }
            }
        }

        /// <summary>
        /// Foreign key column for the role association below.
        /// </summary>
        [Column(Storage = "_id_role", DbType = "Int NOT NULL")]
        public int id_role
        {
            get
            {
                return _id_role;
            }
            set
            {
                if (_id_role != value)
                {
                    // Once a role object is loaded or assigned, the key can only change through
                    // the role property; setting the raw key then throws.
                    if (_role.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    SendPropertyChanging();
                    _id_role = value;
                    SendPropertyChanged("id_role");
                }
            }
        }

        /// <summary>
        /// The column allows null, but GetRuleViolations still reports an empty heslo as a
        /// violation.
        /// </summary>
        [Column(Storage = "_heslo", DbType = "NVarChar(400)")]
        public string heslo
        {
            get
            {
                return _heslo;
            }
            set
            {
                if (_heslo != value)
                {
                    SendPropertyChanging();
                    _heslo = value;
                    SendPropertyChanged("heslo");
                }
            }
        }

        /// <summary>
        /// The setter calls Assign, which replaces the set's contents, so the detach and attach
        /// callbacks run for the removed and added children.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "uzivatel_aukce", Storage = "_aukces", ThisKey = "id_uzivatele", OtherKey = "id_uzivatele")]
        public EntitySet<aukce> aukces
        {
            get
            {
                return _aukces;
            }
            set
            {
                _aukces.Assign(value);
            }
        }

        [System.Data.Linq.Mapping.Association(Name = "uzivatel_interni_zpravy", Storage = "_interni_zpravies", ThisKey = "id_uzivatele", OtherKey = "id_uzivatele")]
        public EntitySet<interni_zpravy> interni_zpravies
        {
            get
            {
                return _interni_zpravies;
            }
            set
            {
                _interni_zpravies.Assign(value);
            }
        }

        [System.Data.Linq.Mapping.Association(Name = "uzivatel_prihozy_aukce", Storage = "_prihozy_aukces", ThisKey = "id_uzivatele", OtherKey = "id_uzivatele")]
        public EntitySet<prihozy_aukce> prihozy_aukces
        {
            get
            {
                return _prihozy_aukces;
            }
            set
            {
                _prihozy_aukces.Assign(value);
            }
        }

        /// <summary>
        /// Unlike the other sets, the child's key column here is id_prijemnce_uzivatel rather than
        /// id_uzivatele.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "uzivatel_prijemce_interni_zpravy", Storage = "_prijemce_interni_zpravies", ThisKey = "id_uzivatele", OtherKey = "id_prijemnce_uzivatel")]
        public EntitySet<prijemce_interni_zpravy> prijemce_interni_zpravies
        {
            get
            {
                return _prijemce_interni_zpravies;
            }
            set
            {
                _prijemce_interni_zpravies.Assign(value);
            }
        }

        [System.Data.Linq.Mapping.Association(Name = "uzivatel_sledovani_aukci", Storage = "_sledovani_aukcis", ThisKey = "id_uzivatele", OtherKey = "id_uzivatele")]
        public EntitySet<sledovani_aukci> sledovani_aukcis
        {
            get
            {
                return _sledovani_aukcis;
            }
            set
            {
                _sledovani_aukcis.Assign(value);
            }
        }

        [System.Data.Linq.Mapping.Association(Name = "uzivatel_uziv_adresa", Storage = "_uziv_adresas", ThisKey = "id_uzivatele", OtherKey = "id_uzivatele")]
        public EntitySet<uziv_adresa> uziv_adresas
        {
            get
            {
                return _uziv_adresas;
            }
            set
            {
                _uziv_adresas.Assign(value);
            }
        }

        /// <summary>
        /// Foreign key side of the role relation; assigning a role updates both this object and the
        /// role's uzivatels collection.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "role_uzivatel", Storage = "_role", ThisKey = "id_role", OtherKey = "id_role", IsForeignKey = true)]
        public role role
        {
            get
            {
                return _role.Entity;
            }
            set
            {
                role previousValue = _role.Entity;
                // Runs when a different object is given, or when nothing was ever loaded or
                // assigned, so even a first assignment of null is processed.
                if ((object)previousValue != (object)value || !_role.HasLoadedOrAssignedValue)
                {
                    SendPropertyChanging();
                    // The old link is cleared here before the object is removed from the previous
                    // role's collection.
                    if (previousValue != null)
                    {
                        _role.Entity = null;
                        previousValue.uzivatels.Remove(this);
                    }
                    _role.Entity = value;
                    if (value != null)
                    {
                        value.uzivatels.Add(this);
                        // Copies the role's key so the stored id_role matches the new role; a null
                        // role resets it to 0 below.
                        _id_role = value.id_role;
                    }
                    else
                    {
                        _id_role = default(int);
                    }
                    SendPropertyChanged("role");
                }
            }
        }

        /// <summary>
        /// Notifies listeners, such as the change tracker, before a value changes; always uses the
        /// shared empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Raises PropertyChanged with the name of the property that changed; nothing happens when
        /// no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Called by the aukces set when an item is added; it sets the child's back-reference to
        /// this user.
        /// </summary>
        private void attach_aukces(aukce entity)
        {
            SendPropertyChanging();
            entity.uzivatel = this;
        }

        /// <summary>
        /// Called when an item leaves the aukces set; it clears the child's back-reference.
        /// </summary>
        private void detach_aukces(aukce entity)
        {
            SendPropertyChanging();
            entity.uzivatel = null;
        }

        /// <summary>
        /// The remaining callback pairs follow the same pattern for their own sets: attach points
        /// the child at this user, detach sets it to null.
        /// </summary>
        private void attach_interni_zpravies(interni_zpravy entity)
        {
            SendPropertyChanging();
            entity.uzivatel = this;
        }

        private void detach_interni_zpravies(interni_zpravy entity)
        {
            SendPropertyChanging();
            entity.uzivatel = null;
        }

        private void attach_prihozy_aukces(prihozy_aukce entity)
        {
            SendPropertyChanging();
            entity.uzivatel = this;
        }

        private void detach_prihozy_aukces(prihozy_aukce entity)
        {
            SendPropertyChanging();
            entity.uzivatel = null;
        }

        private void attach_prijemce_interni_zpravies(prijemce_interni_zpravy entity)
        {
            SendPropertyChanging();
            entity.uzivatel = this;
        }

        private void detach_prijemce_interni_zpravies(prijemce_interni_zpravy entity)
        {
            SendPropertyChanging();
            entity.uzivatel = null;
        }

        private void attach_sledovani_aukcis(sledovani_aukci entity)
        {
            SendPropertyChanging();
            entity.uzivatel = this;
        }

        private void detach_sledovani_aukcis(sledovani_aukci entity)
        {
            SendPropertyChanging();
            entity.uzivatel = null;
        }

        private void attach_uziv_adresas(uziv_adresa entity)
        {
            SendPropertyChanging();
            entity.uzivatel = this;
        }

        private void detach_uziv_adresas(uziv_adresa entity)
        {
            SendPropertyChanging();
            entity.uzivatel = null;
        }

        /// <summary>
        /// Count() runs the whole lazy rule sequence; an object breaking no rule yields nothing, so
        /// Count is 0 and this returns true.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return GetRuleViolations().Count() == 0;
            }
        }

        /// <summary>
        /// Only the exact empty string gives false; null is not equal to "" and so gives true, as
        /// does "   ".
        /// </summary>
        public Boolean JeZadanoHeslo(String pass)
        {//Hlasi, zda je zadano heslo(u editace se heslo menit nemusi)
            if (pass == "")
                return false;
            else
                return true;
        }
        /// <summary>
        /// Lazy iterator that checks four required fields in order and yields one violation, with
        /// message and property name, for each that is null or empty; for example, nick = null and
        /// heslo = "" with jmeno and prijmeni filled give two violations, for nick then heslo.
        /// </summary>
        public IEnumerable<RuleViolation> GetRuleViolations()
        {
            if (string.IsNullOrEmpty(nick))
                yield return new RuleViolation("Kolonka nick je povinná!", "nick"); //hlasi, zda je vyplnena promena nick

            if (string.IsNullOrEmpty(heslo))
                yield return new RuleViolation("Kolonka heslo je povinná!", "heslo"); //hlasi, zda je vyplnena promena heslo

            if (string.IsNullOrEmpty(jmeno))
                yield return new RuleViolation("Kolonka jméno je povinná!", "jmeno"); //hlasi, zda je vyplnena promena jmeno

            if (string.IsNullOrEmpty(prijmeni))
                yield return new RuleViolation("Kolonka příjmení je povinná!", "prijmeni"); //hlasi, zda je vyplnena promena prijmeni 
        }

        public bool isEmail(string inputEmail)//prijme vstup z promene a porovna tuto promenou s etalonem
        {
            //funkce na odchyceni psani bez diakritiky a s mezerami.     
            string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                  @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+" +
                  @"\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            // A new Regex is built on each call; passing null to IsMatch throws
            // ArgumentNullException rather than returning false.
            Regex re = new Regex(strRegex);
            if (re.IsMatch(inputEmail)) return (true); else return (false); 
        }

        /// <summary>
        /// LINQ to SQL calls a method with this name and ChangeAction parameter while submitting
        /// changes; it throws if any rule is broken, so the save fails for every action type.
        /// </summary>
        private void OnValidate(System.Data.Linq.ChangeAction action)
        {
            if (!IsValid)
                throw new ApplicationException("Uložení se nepodařilo kvůli nedodržení business pravidel");
        }   

    }


}
