/*
 * Concrete classes behind the two test interfaces, with every property a plain field read and
 * write with no checks. Same-named properties often differ in type between the two classes, such
 * as int against long for LongAge, Color against int for FaceColor and string[] against ArrayList
 * for Ralations, and these pairs are what the conversion tests exercise. Collection and map fields
 * are created with the object, while array, string, image and Employer fields start null. Employer
 * and BigEmployer give the pair for a one-way copy, and ExtHashTable is the Hashtable subclass
 * used as a map target.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

#pragma warning disable 1591 

namespace Framework.DxO
{

    /// <summary>
    /// DxOのテストで使うDTO実装です。
    /// </summary>
    public class EmployeeImpl : IEmployee
    {
        string person;      // 名前
        int age;            // 年齢
        /// <summary>
        /// An int here but a long in the DTO; a DTO value above int.MaxValue has no int form.
        /// </summary>
        int longAge;
        string[] family;    // 家族
        string[] ralations; // 関係
        string[] association;// 所属団体
        /// <summary>
        /// int elements, while the DTO stores object elements that may hold strings.
        /// </summary>
        int[] familyAges;   // 年齢
        /// <summary>
        /// Created with the object, like the two maps below, so tests can add entries straight
        /// away.
        /// </summary>
        IList friends = new ArrayList();   // 友人
        Hashtable addressMap = new Hashtable(); // 住所Map
        /// <summary>
        /// Declared as IDictionary but holds a Hashtable, whose indexer returns null for a missing
        /// key.
        /// </summary>
        IDictionary selulerMap = new Hashtable();   // セルラーMap
        string parent;      // 親
        string pet;         // ペット
        /// <summary>
        /// A plain Employer; the DTO's matching field is the BigEmployer subclass.
        /// </summary>
        Employer employer;  // 雇用主
        bool married;      // 結婚済み
        Color skinColor;    // 肌の色
        /// <summary>
        /// A Color here, an int in the DTO.
        /// </summary>
        Color faceColor;    // 表情の色
        Gender gender;      // 性別
        Nationarity nationarity;    // 国籍
        Image portrait;    // 写真
        /// <summary>
        /// A file path, while the DTO's Portrait2 is an Image.
        /// </summary>
        string portrait2;    // 写真2

        /// <summary>
        /// EmployeeToDTO's attributes mark Income as ignored, so only the reverse copy is expected
        /// to set it.
        /// </summary>
        decimal income;     // 収入
        string myCar;       // マイカー

        public string Person
        {
            get { return this.person; }
            set { this.person = value; }
        }

        public int Age
        {
            get { return this.age; }
            set { this.age = value; }
        }

        public int LongAge
        {
            get { return this.longAge; }
            set { this.longAge = value; }
        }
        public IList Friends
        {
            get { return this.friends; }
            set { this.friends = value; }
        }
        
        public string[] Family
        {
            get { return this.family; }
            set { this.family = value; }
        }

        public int[] FamilyAges
        {
            get { return this.familyAges; }
            set { this.familyAges = value; }
        }

        public string[] Ralations
        {
            get { return this.ralations; }
            set { this.ralations = value; }
        }

        public string[] Association
        {
            get { return this.association; }
            set { this.association = value; }
        }

        public Hashtable AddressMap
        {
            get { return this.addressMap; }
            set { this.addressMap = value; }
        }

        public IDictionary SelulerMap
        {
            get { return this.selulerMap; }
            set { this.selulerMap = value; }
        }

        public string Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }

        public string Pet
        {
            get { return this.pet; }
            set { this.pet = value; }
        }
        public Employer Employer
        {
            get { return this.employer; }
            set { this.employer = value; }
        }

        public Color SkinColor
        {
            get { return this.skinColor; }
            set { this.skinColor = value; }
        }

        public Color FaceColor
        {
            get { return this.faceColor; }
            set { this.faceColor = value; }
        }

        public bool Married
        {
            get { return this.married; }
            set { this.married = value; }
        }

        public Gender Gender
        {
            get { return this.gender; }
            set { this.gender = value; }
        }
        public Nationarity Nationarity
        {
            get { return this.nationarity; }
            set { this.nationarity = value; }
        }

        public Image Portrait
        {
            get { return this.portrait; }
            set { this.portrait = value; }
        }

        public string Portrait2
        {
            get { return this.portrait2; }
            set { this.portrait2 = value; }
        }

        public decimal Income
        {
            get { return this.income; }
            set { this.income = value; }
        }
        public string MyCar
        {
            get { return this.myCar; }
            set { this.myCar = value; }
        }
    }

    /// <summary>
    /// DxOのテストで使うDTO実装です。
    /// </summary>
    public class EmployeeDTOImpl : IEmployeeDTO
    {
        string person;      // 名前
        int age;            // 年齢
        long longAge;
        string[] family;    // 家族
        /// <summary>
        /// object elements, so strings or boxed ints can sit here.
        /// </summary>
        object[] familyAges;   // 年齢
        /// <summary>
        /// Like the other collection and map fields below it, created with the object.
        /// </summary>
        IList<object> friends = new List<object>();   // 友人
        /// <summary>
        /// A non-generic ArrayList against string[] on the employee side.
        /// </summary>
        ArrayList ralations = new ArrayList(); // 関係
        IList<string> association = new List<string>();// 所属団体
        ExtHashTable addressMap = new ExtHashTable(); // 住所Map
        /// <summary>
        /// A Dictionary, so reading a missing key throws KeyNotFoundException instead of returning
        /// null.
        /// </summary>
        IDictionary<string, string> selulerMap = new Dictionary<string, string>();   // セルラーMap
        /// <summary>
        /// Named Parents, not Parent; only EmployeeToDTO's attribute pairs the two.
        /// </summary>
        string parents;      // 親
        /// <summary>
        /// Filled by PetToPetsConverter from the employee's single Pet string.
        /// </summary>
        string[] pets;       // ペット
        /// <summary>
        /// BigEmployer against the employee's Employer.
        /// </summary>
        BigEmployer employer;  // 雇用主
        Color skinColor;    // 肌の色
        /// <summary>
        /// An int against the employee's Color.
        /// </summary>
        int faceColor;    // 表情の色
        bool married;      // 結婚済み
        Gender gender;      // 性別
        /// <summary>
        /// An int against the employee's Nationarity enum, holding the member's position.
        /// </summary>
        int nationarity;    // 国籍
        /// <summary>
        /// No IEmployee property matches this one.
        /// </summary>
        IList<IDictionary<string, Employer>> employers = new List<IDictionary<string, Employer>>();
        Image portrait;    // 写真
        /// <summary>
        /// An Image against the employee's file-path string.
        /// </summary>
        Image portrait2;    // 写真2

        decimal income;     // 収入
        /// <summary>
        /// Never assigned anywhere in this class, so it stays null.
        /// </summary>
        string myCar;       // マイカー

        public string Person
        {
            get { return this.person; }
            set { this.person = value; }
        }

        public int Age
        {
            get { return this.age; }
            set { this.age = value; }
        }

        public long LongAge
        {
            get { return this.longAge; }
            set { this.longAge = value; }
        }

        public IList<object> Friends
        {
            get { return this.friends; }
            set { this.friends = value; }
        }

        public string[] Family
        {
            get { return this.family; }
            set { this.family = value; }
        }

        public object[] FamilyAges
        {
            get { return this.familyAges; }
            set { this.familyAges = value; }
        }
        public ArrayList Ralations
        {
            get { return this.ralations; }
            set { this.ralations = value; }
        }

        public IList<string> Association
        {
            get { return this.association; }
            set { this.association = value; }
        }

        public ExtHashTable AddressMap
        {
            get { return this.addressMap; }
            set { this.addressMap = value; }
        }

        public IDictionary<string, string> SelulerMap
        {
            get { return this.selulerMap; }
            set { this.selulerMap = value; }
        }

        public string Parents
        {
            get { return this.parents; }
            set { this.parents = value; }
        }

        public string[] Pets
        {
            get { return this.pets; }
            set { this.pets = value; }
        }

        public BigEmployer Employer
        {
            get { return this.employer; }
            set { this.employer = value; }
        }

        public Color SkinColor
        {
            get { return this.skinColor; }
            set { this.skinColor = value; }
        }

        public int FaceColor
        {
            get { return this.faceColor; }
            set { this.faceColor = value; }
        }

        public bool Married
        {
            get { return this.married; }
            set { this.married = value; }
        }

        public Gender Gender
        {
            get { return this.gender; }
            set { this.gender = value; }
        }

        public int Nationarity
        {
            get { return this.nationarity; }
            set { this.nationarity = value; }
        }

        public IList<IDictionary<string, Employer>> Employers
        {
            get { return this.employers; }
            set { this.employers = value; }
        }

        public Image Portrait
        {
            get { return this.portrait; }
            set { this.portrait = value; }
        }

        public Image Portrait2
        {
            get { return this.portrait2; }
            set { this.portrait2 = value; }
        }

        public decimal Income
        {
            get { return this.income; }
            set { this.income = value; }
        }
        /// <summary>
        /// Getter only, so nothing outside the class can set MyCar on the DTO.
        /// </summary>
        public string MyCar{
            get { return this.myCar; }
        }

    }

    /// <summary>
    /// 雇用主です。
    /// </summary>
    public class Employer
    {
        string companyName;  // 会社名

        public string CompanyName
        {
            get { return this.companyName; }
            set { this.companyName = value; }
        }
    }

    /// <summary>
    /// An Employer, so it copies onto an Employer property, while an Employer does not copy onto
    /// a BigEmployer one.
    /// </summary>
    public class BigEmployer : Employer
    {
    }

    /// <summary>
    /// A Hashtable subclass that a plain Hashtable has to be copied into entry by entry.
    /// </summary>
    public class ExtHashTable : Hashtable
    {
    }

}
