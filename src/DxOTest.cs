/*
 * NUnit tests for copying properties between an IEmployee and an IEmployeeDTO in both directions,
 * using two DataExchangeImpl subclasses and a custom property converter. SetUp builds a fresh
 * employee, DTO and both exchanges before each test, so handlers one test attaches to
 * employeeToDTO never reach another. Most tests set a value on one side, call Convert(source,
 * dest) and assert on the other side. They then set a different value on the DTO and copy it back
 * with dtoToEmployee. DxOMapping attributes sit only on EmployeeToDTO, and several reverse checks
 * expect the opposite outcome of the forward ones.
 */
using NUnit.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Framework.DxO.Converter;
using Framework.DxO.Impl;
using System.Diagnostics;

namespace Framework.DxO{
    
    /// <summary>
    /// These attributes steer the employee-to-DTO copy only: Income is skipped, Parent lands on
    /// Parents, and Pet lands on Pets through PetToPetsConverter.
    /// </summary>
    [Annotation.DxOMapping(PropertyName="Income",Ignore=true)]
    [Annotation.DxOMapping(PropertyName="Parent",TargetPropertyName="Parents")]
    [Annotation.DxOMapping(PropertyName="Pet",TargetPropertyName="Pets",PropertyConverter=typeof(Framework.DxO.PetToPetsConverter))]
    public class EmployeeToDTO : DataExchangeImpl<IEmployee, IEmployeeDTO>
    {

    }

    /// <summary>
    /// Carries no mapping attributes, so the tests expect it to pair properties by name alone:
    /// Parents does not come back into Parent, and Income is copied back.
    /// </summary>
    public class DTOtoEmployee : DataExchangeImpl<IEmployeeDTO, IEmployee>
    {

    }

    /// <summary>
    /// Turns the employee's single Pet string into the DTO's string[] Pets; EmployeeToDTO's
    /// DxOMapping attribute names this pair.
    /// </summary>
    public class PetToPetsConverter : AbstractPropertyConverter
    {

        /// <summary>
        /// Ignores source and expectType: whatever the pet, dest becomes the same two-name array,
        /// and returning true reports success, which the converter-events test sees as Prepare
        /// followed by Completed.
        /// </summary>
        protected override bool DoConvert(object source, ref object dest, Type expectType)
        {
            dest = new string[] { "Pochi", "Tama" };
            return true;
        }
    }

    /// <summary>
    /// テストフィクスチャです。
    /// </summary>
    [TestFixture]
    public class TestDxo
    {

        /// <summary>
        /// All four are recreated in SetUp before every test; tests attach handlers to
        /// employeeToDTO and reassign employee and employeeDTO, so none of them may be reused
        /// across tests.
        /// </summary>
        EmployeeToDTO employeeToDTO;
        DTOtoEmployee dtoToEmployee;
        IEmployee employee;
        IEmployeeDTO employeeDTO;

        /// <summary>
        /// setUpです。
        /// </summary>
        [SetUp]
        public void セットアップ()
        {
            // EmployeeImpl and EmployeeDTOImpl create their collection and map fields themselves,
            // so tests add to Friends, AddressMap and the like without assigning them first.
            this.employee = new EmployeeImpl();
            this.employeeDTO = new EmployeeDTOImpl();
            this.employeeToDTO = new EmployeeToDTO();
            this.dtoToEmployee = new DTOtoEmployee();


            // Only checks that construction succeeded; the other three objects are not asserted.
            Assert.IsNotNull(this.employeeToDTO);
        }

        #region IEmployeeからIEmployeeDTOへの変換テスト

        #region 各プロパティの基本型のテスト
        // 基本型同士のプロパティ コピー
        // プロパティにstring と string
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_string相互()
        {
            // IEmployee
            this.employee.Person = "Alex Rodrequez";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Person, this.employee.Person);

            // A value different from the forward one, so the reverse assertion cannot pass on what
            // the forward copy left in place.
            this.employeeDTO.Person = "Derek Jeeter";
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Person, this.employee.Person);
        }

        // プロパティにint と int
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_int相互()
        {
            // IEmployee
            this.employee.Age = 40;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Age, this.employee.Age);

            // 60 against the employee's 40, so a reverse copy that did nothing would leave 40 and
            // fail the check.
            this.employeeDTO.Age = 60;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employee.Age, this.employeeDTO.Age);
        }

        // プロパティにint と long
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_int_long()
        {
            // IEmployee
            this.employee.LongAge = 400;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.LongAge, this.employee.LongAge);

            // 800 fits in an int, so the long-to-int reverse copy is expected to succeed; a value
            // past int.MaxValue is tested separately.
            this.employeeDTO.LongAge = 800;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employee.LongAge, this.employeeDTO.LongAge);
        }

        // プロパティに Color と Color
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_Color相互()
        {
            // IEmployee
            this.employee.SkinColor = Color.Pink;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.SkinColor, this.employee.SkinColor);

            this.employeeDTO.SkinColor = Color.White;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.SkinColor, this.employee.SkinColor);
        }

        // プロパティに Color と Int
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_Color_int_失敗()
        {
            // IEmployee
            this.employee.FaceColor = Color.Pink;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreNotEqual(this.employeeDTO.FaceColor, this.employee.FaceColor);

            // The test expects Color and int not to convert into each other in either direction;
            // the event-order test records this pair as a Fail.
            this.employeeDTO.FaceColor = 0xffff;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreNotEqual(this.employeeDTO.FaceColor, this.employee.FaceColor);
        }

        // プロパティに bool ふと bool
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_bool_bool()
        {
            // IEmployee
            this.employee.Married = false;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Married, this.employee.Married);

            // The forward copy sends false, which is also bool's default, so only this true value
            // shows the reverse copy actually ran.
            this.employeeDTO.Married = true;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Married, this.employee.Married);
        }

        // プロパティに IList と IListのGenetics
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_IList_IListGenerics()
        {
            // IEmployee
            this.employee.Person = "Alex Gonzalez";
            // Two items in the non-generic IList; the DTO side is an IList<object>, a different
            // collection type.
            this.employee.Friends.Add("Paul Anthony Lo Duca");
            this.employee.Friends.Add("Micheal Farren");
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employee.Person, this.employeeDTO.Person);

            // Bounded by the employee's count, so if the DTO list held fewer items its indexer
            // would throw ArgumentOutOfRangeException and fail the test.
            for (int i = 0; i < this.employee.Friends.Count; i++)
            {
                Assert.AreEqual(this.employee.Friends[i], this.employeeDTO.Friends[i]);
            }

            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employee.Person, this.employeeDTO.Person);

            // Bounded by the DTO's count, so only that many leading employee items are compared.
            for (int i = 0; i < this.employeeDTO.Friends.Count; i++)
            {
                Assert.AreEqual(this.employee.Friends[i], this.employeeDTO.Friends[i]);
            }

        }

        // プロパティに string配列 と string配列
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_string配列相互()
        {
            // IEmployee
            this.employee.Family = new string[] { "father", "sun", "daughter" };

            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Family, this.employee.Family);

            // NUnit's AreEqual compares arrays element by element, so this check passes for a
            // copied array as well as for the same array instance.
            this.employeeDTO.Family = new string[] { "parent", "brother", "granpa" };
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Family, this.employee.Family);

        }

        // プロパティに Gender型と Gender型
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_enum相互()
        {
            // IEmployee
            this.employee.Gender = Gender.female;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Gender, this.employee.Gender);

            this.employeeDTO.Gender = Gender.male;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Gender, this.employee.Gender);

        }

        // プロパティに enum型と int型
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_enum_int()
        {
            // IEmployee
            this.employee.Nationarity = Nationarity.Japan;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Nationarity, (int)this.employee.Nationarity);

            // Nationarity members take 0, 1 and 2 in declaration order, so 2 should come back as
            // UnitedKingdam, just as the forward copy of Japan should have given the DTO 1.
            this.employeeDTO.Nationarity = 2;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Nationarity, (int)this.employee.Nationarity);

        }

        // プロパティにint配列 と objectの配列
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_int配列_object配列()
        {
            // IEmployee
            this.employee.FamilyAges = new int[] { 41, 36, 2 };
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            for (int i = 0; i < this.employee.FamilyAges.Length; i++)
            {
                // Compared as text because the DTO holds object elements: an int 41 and a boxed 41
                // both print as 41.
                Assert.AreEqual(this.employee.FamilyAges[i].ToString(), this.employeeDTO.FamilyAges[i].ToString());
            }

            // Strings rather than numbers; the check below expects the employee's elements to read
            // 0, so the strings are not expected to be parsed into ints.
            this.employeeDTO.FamilyAges = new object[] { "41", "36", "2" };
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            for (int i = 0; i < this.employeeDTO.FamilyAges.Length; i++)
            {
                // The loop runs over the DTO's three elements, so the employee array must hold at
                // least three, each expected to be int's default 0.
                Assert.AreEqual(this.employee.FamilyAges[i].ToString(), "0");
            }


        }

        // プロパティに string配列 と ArrayList
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_配列_ArrayList()
        {
            // IEmployee
            this.employee.Ralations = new string[] { "会社", "友人", "他人" };
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Ralations[0], this.employee.Ralations[0]);
            Assert.AreEqual(this.employeeDTO.Ralations[1], this.employee.Ralations[1]);
            Assert.AreEqual(this.employeeDTO.Ralations[2], this.employee.Ralations[2]);

            // Clear and AddRange keep the same ArrayList instance while replacing all three
            // entries, so the reverse check reads only the new values.
            this.employeeDTO.Ralations.Clear();
            this.employeeDTO.Ralations.AddRange(new string[] { "NGO", "OSS", "ボランティア" });
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Ralations[0], this.employee.Ralations[0]);
            Assert.AreEqual(this.employeeDTO.Ralations[1], this.employee.Ralations[1]);
            Assert.AreEqual(this.employeeDTO.Ralations[2], this.employee.Ralations[2]);
        }

        // プロパティに string配列 と IList
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_配列_IList()
        {
            // IEmployee
            this.employee.Association = new string[] { "Tokyo", "oosaka", "kyouto" };
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Association[0], this.employee.Association[0]);
            Assert.AreEqual(this.employeeDTO.Association[1], this.employee.Association[1]);
            Assert.AreEqual(this.employeeDTO.Association[2], this.employee.Association[2]);

            // Refilled in place with three new strings; the reverse check compares just these
            // three positions.
            this.employeeDTO.Association.Clear();
            this.employeeDTO.Association.Add("http://hatene.ne.jp");
            this.employeeDTO.Association.Add("http://www.google.co.jp");
            this.employeeDTO.Association.Add("http://www.yahoo.co.jp");
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Association[0], this.employee.Association[0]);
            Assert.AreEqual(this.employeeDTO.Association[1], this.employee.Association[1]);
            Assert.AreEqual(this.employeeDTO.Association[2], this.employee.Association[2]);
        }

        // プロパティに Hashtable と ExtHashtable
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_Hashtable_ExtHashtable_派生クラス()
        {
            // IEmployee
            this.employee.AddressMap["自宅"] = "東京都多摩区";
            this.employee.AddressMap["会社"] = "東京都新宿区";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.AddressMap["自宅"], this.employee.AddressMap["自宅"]);
            Assert.AreEqual(this.employeeDTO.AddressMap["会社"], this.employee.AddressMap["会社"]);

            // New keys after clearing: the employee map still holds its two earlier keys, and the
            // reverse check reads only the two new ones.
            this.employeeDTO.AddressMap.Clear();
            this.employeeDTO.AddressMap["実家"] = "北海道";
            this.employeeDTO.AddressMap["実家2"] = "秋田県";
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.AddressMap["実家"], this.employee.AddressMap["実家"]);
            Assert.AreEqual(this.employeeDTO.AddressMap["実家2"], this.employee.AddressMap["実家2"]);
        }

        // プロパティに IDictionary と IDictionaryGenertics IDictionary<string,string>
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_IDictionary_IDictionary__string__string()
        {
            // IEmployee
            this.employee.SelulerMap["自宅"] = "00000000001";
            // The DTO side is a Dictionary<string, string>, whose indexer throws
            // KeyNotFoundException for a key that was not copied, while the employee's Hashtable
            // returns null for one.
            this.employee.SelulerMap["会社"] = "00000000002";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.SelulerMap["自宅"], this.employee.SelulerMap["自宅"]);
            Assert.AreEqual(this.employeeDTO.SelulerMap["会社"], this.employee.SelulerMap["会社"]);

            this.employeeDTO.SelulerMap.Clear();
            this.employeeDTO.SelulerMap["実家"] = "0000000003";
            this.employeeDTO.SelulerMap["実家2"] = "0000000004";
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.SelulerMap["実家"], this.employee.SelulerMap["実家"]);
            Assert.AreEqual(this.employeeDTO.SelulerMap["実家2"], this.employee.SelulerMap["実家2"]);
        }


        // 戻り値付きのメソッドによる例外通知。
        [ExpectedException(typeof(DxOException))]
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_戻り値付きメソッドによる例外発生()
        {
            // IEmployee
            this.employee.SelulerMap["自宅"] = "0000000003";
            // ExpectedException makes this test pass only when a DxOException escapes; every
            // statement after the throwing call is skipped, and the one-argument Convert here
            // returns a new destination instead of filling a given one.
            this.employee.SelulerMap["会社"] = "0000000005";
            // Convert
            this.employeeDTO = this.employeeToDTO.Convert(this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.AddressMap["自宅"], this.employee.AddressMap["自宅"]);
            Assert.AreEqual(this.employeeDTO.AddressMap["会社"], this.employee.AddressMap["会社"]);

            this.employeeDTO.AddressMap.Clear();
            this.employeeDTO.AddressMap["実家"] = "0000000007";
            this.employeeDTO.AddressMap["実家2"] = "0000000004";
            // ConvertReverse
            this.employee = this.dtoToEmployee.Convert(this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.AddressMap["実家"], this.employee.AddressMap["実家"]);
            Assert.AreEqual(this.employeeDTO.AddressMap["実家2"], this.employee.AddressMap["実家2"]);
        }

        // 戻り値付きのメソッド。
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_戻り値付きメソッド()
        {
            // Uses the concrete classes as both type arguments instead of the interface pair and,
            // unlike the previous test, expects the returning Convert to succeed.
            DataExchangeImpl<EmployeeImpl, EmployeeDTOImpl> employeeToEmployeeDTO = new DataExchangeImpl<EmployeeImpl, EmployeeDTOImpl>();
            DataExchangeImpl<EmployeeDTOImpl, EmployeeImpl> employeeDTOToEmployee = new DataExchangeImpl<EmployeeDTOImpl, EmployeeImpl>();

            // IEmployee
            this.employee.SelulerMap["自宅"] = "0000000006";
            this.employee.SelulerMap["会社"] = "0000000005";
            // Convert
            this.employeeDTO = employeeToEmployeeDTO.Convert(this.employee as EmployeeImpl);
            // チェック
            Assert.AreEqual(this.employeeDTO.AddressMap["自宅"], this.employee.AddressMap["自宅"]);
            Assert.AreEqual(this.employeeDTO.AddressMap["会社"], this.employee.AddressMap["会社"]);

            this.employeeDTO.AddressMap.Clear();
            this.employeeDTO.AddressMap["実家"] = "0000000007";
            this.employeeDTO.AddressMap["実家2"] = "0000000004";
            // ConvertReverse
            this.employee = employeeDTOToEmployee.Convert(this.employeeDTO as EmployeeDTOImpl);
            // チェック
            Assert.AreEqual(this.employeeDTO.AddressMap["実家"], this.employee.AddressMap["実家"]);
            Assert.AreEqual(this.employeeDTO.AddressMap["実家2"], this.employee.AddressMap["実家2"]);
        }
        // イベントハンドラ
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_イベント発火のテスト()
        {

            // Each handler looks the property up by args.PropertyName on both objects through
            // reflection, so every reported name must be a property of both types; otherwise
            // GetProperty returns null and GetValue throws NullReferenceException.
            this.employeeToDTO.PrepareConvert +=
                new ConvertEventHandler(
                    (sender, args) =>
                    {
                        // Debug.WriteLine writes only in builds with DEBUG defined.
                        Debug.WriteLine(args.ToString());
                        // The test expects Destiny to equal the DTO's value at the moment the
                        // event is raised, before this property is copied.
                        Assert.AreEqual(args.Source, this.employee.GetType().GetProperty(args.PropertyName).GetValue(this.employee, null));
                        Assert.AreEqual(args.Destiny, this.employeeDTO.GetType().GetProperty(args.PropertyName).GetValue(this.employeeDTO, null));
                    }
                );
            this.employeeToDTO.ConvertCompleted +=
                new ConvertEventHandler(
                    (sender, args) =>
                    {
                        Debug.WriteLine(args.ToString());
                        // After the property has been copied, both Source and Destiny are expected
                        // to match what the two objects now hold.
                        Assert.AreEqual(args.Source, this.employee.GetType().GetProperty(args.PropertyName).GetValue(this.employee, null));
                        Assert.AreEqual(args.Destiny, this.employeeDTO.GetType().GetProperty(args.PropertyName).GetValue(this.employeeDTO, null));
                    }
                );
            this.employeeToDTO.ConvertFail +=
                new ConvertEventHandler(
                    (sender, args) =>
                    {
                        // A failing assertion inside a handler throws out of Convert; the
                        // handler-exception test expects such exceptions to reach the caller.
                        Debug.WriteLine(args.ToString());
                        Assert.AreEqual(args.Source, this.employee.GetType().GetProperty(args.PropertyName).GetValue(this.employee, null));
                        Assert.AreEqual(args.Destiny, this.employeeDTO.GetType().GetProperty(args.PropertyName).GetValue(this.employeeDTO, null));
                    }
                );

            // IEmployee
            this.employee.SelulerMap["自宅"] = "0000000006";
            this.employee.SelulerMap["会社"] = "0000000005";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.AddressMap["自宅"], this.employee.AddressMap["自宅"]);
            Assert.AreEqual(this.employeeDTO.AddressMap["会社"], this.employee.AddressMap["会社"]);

        }
        #endregion

        #region アノテーションによる特別な変換
        // アノテーションによる 
        // プロパティにのstring とstring
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_アノテーションによる特別な変換_名前が違う場合()
        {
            // IEmployee
            this.employee.Parent = "親がめこけたら";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Parents, this.employee.Parent);

            // Goes back through DTOtoEmployee, which has no attribute pairing Parents with Parent,
            // so the test expects Parent to keep its forward value.
            this.employeeDTO.Parents = "みなこけた";
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreNotEqual(this.employeeDTO.Parents, this.employee.Parent);
        }

        // 名前と型が違う場合
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_アノテーションによる特別な変換_名前と型が違う場合()
        {
            // IEmployee
            this.employee.Pet = "John";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Pets[0], "Pochi");
            // Both names come from PetToPetsConverter's fixed array; the pet value John plays no
            // part.
            Assert.AreEqual(this.employeeDTO.Pets[1], "Tama");

        }

        // Employer と BigEmployerの不可逆な変換
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_Employer_BigEmployer_不可逆な変換()
        {
            // IEmployee
            this.employee.Employer = new Employer();
            this.employee.Employer.CompanyName = "Microsoft corp.";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(null, this.employeeDTO.Employer);

            // A BigEmployer can go back into the employee's Employer property, and the check
            // compares its company name after the reverse copy.
            this.employeeDTO.Employer = new BigEmployer();
            this.employeeDTO.Employer.CompanyName = "Sun Inc.";
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Employer.CompanyName, this.employee.Employer.CompanyName);

        }

        // プロパティにのImage とImage
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_Image_相互()
        {
            // IEmployee
            this.employee.Portrait = Image.FromFile("./test/Framework.DxO/testDxo.bmp");
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employeeDTO.Portrait.Size, this.employee.Portrait.Size);

            // Disposes the image the forward copy put in the DTO before loading the file again;
            // Image.FromFile keeps the file open until the image is disposed.
            this.employeeDTO.Portrait.Dispose();
            this.employeeDTO.Portrait = Image.FromFile("./test/Framework.DxO/testDxo.bmp");
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Portrait.Width, this.employee.Portrait.Width);
            Assert.AreEqual(this.employeeDTO.Portrait.Height, this.employee.Portrait.Height);
            // Only the DTO's current image is disposed here.
            this.employeeDTO.Portrait.Dispose();
        }
        // プロパティにのImage とstring
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_Image_string()
        {
            // IEmployee
            this.employee.Portrait2 = "./test/Framework.DxO/testDxo.bmp";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            using (Image portrait = Image.FromFile(this.employee.Portrait2))
            {
                // A separately loaded copy of the same file gives the expected size; the test
                // expects the path string to have become an Image of that size in the DTO.
                Assert.AreEqual(this.employeeDTO.Portrait2.Size, portrait.Size);
            }

            // Sets Portrait, not Portrait2; the check below loads employee.Portrait2 as a file, so
            // after the reverse copy it must still name an image Image.FromFile can open.
            this.employeeDTO.Portrait = Image.FromFile("./test/Framework.DxO/testDxo.bmp");
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            using (Image portrait = Image.FromFile(this.employee.Portrait2))
            {
                Assert.AreEqual(this.employeeDTO.Portrait2.Size, portrait.Size);
            }
            // Both DTO images keep the file open until disposed.
            this.employeeDTO.Portrait.Dispose();
            this.employeeDTO.Portrait2.Dispose();
        }


        // 無効（Ignoreプロパティ）アノテーション
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_無効_Ignore_アノテーション()
        {
            // IEmployee
            this.employee.Income = 10000000;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employee.Income, 10000000);
            // The DTO's Income was never set and stays decimal's default 0, against 10000000 on
            // the employee.
            Assert.AreNotEqual(this.employeeDTO.Income, this.employee.Income);

            this.employeeDTO.Income = 8000000;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(this.employeeDTO.Income, 8000000);
            // DTOtoEmployee carries no Ignore attribute, so 8000000 is expected to reach the
            // employee.
            Assert.AreEqual(this.employeeDTO.Income, this.employee.Income);
        }

        #endregion

        #region 制限付きプロパティのテスト

        // セッタ無しプロパティ
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_セッタ無しプロパティのテスト()
        {
            // IEmployee
            this.employee.MyCar = "TOYOTA Prius";
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(this.employee.MyCar, "TOYOTA Prius");
            // The DTO's MyCar has only a getter and its field is never assigned, so it stays null
            // while the employee holds its string.
            Assert.AreNotEqual(this.employeeDTO.MyCar, this.employee.MyCar);
        }

        #endregion

        #region イベントと変換規則のテスト

        // イベントが実際に発火すること
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_イベントが実際に発火する()
        {
            // Handlers append in the order events are raised, so the list records the sequence
            // across all properties.
            List<string> events = new List<string>();
            this.employeeToDTO.PrepareConvert += (sender, args) => events.Add("Prepare " + args.PropertyName);
            this.employeeToDTO.ConvertCompleted += (sender, args) => events.Add("Completed " + args.PropertyName);
            this.employeeToDTO.ConvertFail += (sender, args) => events.Add("Fail " + args.PropertyName);
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual(new string[] { "Prepare Person", "Completed Person" }, events.GetRange(events.IndexOf("Prepare Person"), 2).ToArray());
            // FaceColor pairs Color with int, the pair expected not to convert, so its Prepare is
            // followed by Fail.
            Assert.AreEqual(new string[] { "Prepare FaceColor", "Fail FaceColor" }, events.GetRange(events.IndexOf("Prepare FaceColor"), 2).ToArray());
            // Mapped properties raise none of the exchange's events.
            Assert.IsFalse(events.Exists(e => e.EndsWith(" Income") || e.EndsWith(" Parent") || e.EndsWith(" Pet")));
        }

        // イベントハンドラの例外は握りつぶさない
        [ExpectedException(typeof(InvalidOperationException))]
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_イベントハンドラの例外()
        {
            // Throws on every completed property; ExpectedException requires the
            // InvalidOperationException to leave Convert.
            this.employeeToDTO.ConvertCompleted += (sender, args) => { throw new InvalidOperationException(args.PropertyName); };
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
        }

        // int の範囲を超える long は戻らない
        [Test]
        public void IEmployeeDTOからIEmployeeへの変換_int範囲外のlong()
        {
            // Preset to 400 so an unchanged value can be told apart; int.MaxValue + 1 is
            // 2147483648, which has no int form.
            this.employee.LongAge = 400;
            this.employeeDTO.LongAge = (long)int.MaxValue + 1;
            // The employee's Gender starts as male, the enum's first member and default, so only a
            // copied value turns it female.
            this.employeeDTO.Gender = Gender.female;
            // ConvertReverse
            this.dtoToEmployee.Convert(this.employeeDTO, this.employee);
            // チェック
            Assert.AreEqual(400, this.employee.LongAge);
            // The copy goes on with the properties after the one that failed.
            Assert.AreEqual(Gender.female, this.employee.Gender);
        }

        // コレクションを持たないプロパティには新しいコレクションを作る
        [Test]
        public void IEmployeeからIEmployeeDTOへの変換_コレクションが無い場合()
        {
            this.employee.Ralations = new string[] { "会社" };
            // A null ArrayList on the DTO; the check indexes it, so it would throw
            // NullReferenceException unless the copy supplies a list.
            this.employeeDTO.Ralations = null;
            // Convert
            this.employeeToDTO.Convert(this.employee, this.employeeDTO);
            // チェック
            Assert.AreEqual("会社", this.employeeDTO.Ralations[0]);
        }

        /// <summary>
        /// Returns false without touching dest, giving a converter whose every call fails.
        /// </summary>
        class FailingConverter : AbstractPropertyConverter
        {
            protected override bool DoConvert(object source, ref object dest, Type expectType)
            {
                return false;
            }
        }

        /// <summary>
        /// Subscribes to all three events and returns the list the handlers fill; entries appear
        /// only later, when the converter raises the events.
        /// </summary>
        static List<string> RecordEvents(IPropertyConverter converter)
        {
            List<string> events = new List<string>();
            converter.PrepareConvert += (sender, args) => events.Add("Prepare " + args.PropertyName);
            converter.ConvertCompleted += (sender, args) => events.Add("Completed " + args.PropertyName);
            converter.ConvertFail += (sender, args) => events.Add("Fail " + args.PropertyName);
            return events;
        }

        // プロパティコンバータ自身のイベント
        [Test]
        public void プロパティコンバータのイベント()
        {
            // Passed by ref so the converter can hand back the array it builds.
            object dest = null;
            IPropertyConverter converter = new PetToPetsConverter();
            List<string> events = RecordEvents(converter);
            // The first argument is the property name the events report; expectType is string[],
            // though PetToPetsConverter ignores it.
            converter.Convert("Pet", "John", ref dest, typeof(string[]));
            Assert.AreEqual(new string[] { "Prepare Pet", "Completed Pet" }, events.ToArray());
            Assert.AreEqual("Pochi", ((string[])dest)[0]);

            // A fresh list from RecordEvents keeps the first converter's entries out of the second
            // check; dest still holds the earlier array, which FailingConverter leaves as is.
            converter = new FailingConverter();
            events = RecordEvents(converter);
            converter.Convert("Pet", "John", ref dest, typeof(string[]));
            Assert.AreEqual(new string[] { "Prepare Pet", "Fail Pet" }, events.ToArray());
        }

        #endregion
        #endregion

    }

}
