using System.Collections;
using System.Drawing;
namespace Framework.DxO
{
	/// <summary>
	/// Member order fixes the underlying values: Unitedstates is 0, Japan 1, UnitedKingdam 2, and
	/// the transfer shape stores this as an int.
	/// </summary>
	public enum Nationarity {Unitedstates,Japan,UnitedKingdam}

	public interface IEmployee
	{
		string Person{get;set;}
		int Age{get;set;}
		/// <summary>
		/// Declared int here but long on the transfer shape, so copying widens one way and can
		/// overflow the other.
		/// </summary>
		int LongAge{get;set;}
		IList Friends{get;set;}
		string[] Family{get;set;}
		int[] FamilyAges{get;set;}
		string[] Ralations{get;set;}
		string[] Association{get;set;}
		Hashtable AddressMap{get;set;}
		IDictionary SelulerMap{get;set;}
		string Parent{get;set;}
		string Pet{get;set;}
		Employer Employer{get;set;}
		Color SkinColor{get;set;}
		Color FaceColor{get;set;}
		bool Married{get;set;}
		Gender Gender{get;set;}
		Nationarity Nationarity{get;set;}
		Image Portrait{get;set;}
		string Portrait2{get;set;}
		decimal Income{get;set;}
		string MyCar {get;set;}
	}
}
