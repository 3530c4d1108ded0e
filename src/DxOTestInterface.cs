/*
 * Declares the two shapes the exchange tests copy between, IEmployee as the source and
 * IEmployeeDTO as the destination, with properties matched by name but often of different types.
 * Gender has the same type on both sides, while Nationarity is the enum on IEmployee and an int on
 * IEmployeeDTO. IEmployeeDTO.MyCar is read-only, and Employers has no counterpart.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Framework.DxO.Converter;
#pragma warning disable 1591 

namespace Framework.DxO 
{   
    /// <summary>
    /// DxOのテストで使うインタフェースです。
    /// </summary>
    public interface IEmployee
    {
        string Person { get; set; }
        int Age { get; set; }
        /// <summary>
        /// An int here against a long on the DTO side.
        /// </summary>
        int LongAge { get; set; }
        IList Friends { get; set; }
        string[] Family { get; set; }
        string[] Ralations { get; set; }
        string[] Association { get; set; }
        int[] FamilyAges { get; set; }
        Hashtable AddressMap { get; set; }
        IDictionary SelulerMap { get; set; }
        string Parent { get; set; }
        string Pet { get; set; }
        Employer Employer { get; set; }
        Color SkinColor { get; set; }
        Color FaceColor { get; set; }
        bool Married { get; set; }
        Gender Gender { get; set; }
        Nationarity Nationarity { get; set; }
        Image Portrait { get; set; }
        /// <summary>
        /// A path string, paired with an Image on the DTO side.
        /// </summary>
        string Portrait2 { get; set; }

        decimal Income { get; set; }
        string MyCar { get; set; }
    }

    /// <summary>
    /// DxOのテストで使うインタフェースです。
    /// </summary>
    public interface IEmployeeDTO
    {
        string Person { get; set; }     // 名前
        int Age { get; set; }           // 年齢
        long LongAge { get; set; }      // longな年齢
        IList<object> Friends { get; set; }  // 友人
        string[] Family { get; set; }   // 家族
        object[] FamilyAges { get; set; }  // 家族の年齢
        ArrayList Ralations { get; set; }  // 関係
        IList<string> Association { get; set; }  // 所属団体
        ExtHashTable AddressMap { get; set; }   // 住所Map
        IDictionary<string, string> SelulerMap { get; set; }  // セルラーMap
        string Parents { get; set; }    // 親
        string[] Pets { get; set; } // ペット
        BigEmployer Employer { get; set; }   // 雇用主
        Color SkinColor { get; set; }    // 肌の色
        int FaceColor { get; set; }     // 顔色
        bool Married { get; set; }      // 結婚
        Gender Gender { get; set; }     // 性別
        int Nationarity { get; set; }   // 国籍
        /// <summary>
        /// No IEmployee property shares this name.
        /// </summary>
        IList<IDictionary<string, Employer>> Employers { get; set; }  // 元会社の一覧
        Image Portrait { get; set; }    // 写真
        Image Portrait2 { get; set; }   // 写真2

        decimal Income { get; set; }    // 収入
        /// <summary>
        /// No setter in the interface, so a copy onto IEmployeeDTO cannot assign it.
        /// </summary>
        string MyCar { get; }       // マイカー
    }

    /// <summary>
    /// DxOをテストするクラスの列挙する値です。
    /// </summary>
    public enum Gender { male, female };

    /// <summary>
    /// Members take 0, 1 and 2 in order, the numbers the DTO's int Nationarity holds.
    /// </summary>
    public enum Nationarity {Unitedstates,Japan,UnitedKingdam}

}
