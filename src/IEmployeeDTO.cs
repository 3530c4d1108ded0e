using System.Collections;
using System.Drawing;
using System.Collections.Generic;

namespace Framework.DxO
{
	public interface IEmployeeDTO
	{
		string Person{get;set;}
		int Age{get;set;}
		/// <summary>
		/// A long, so values beyond int range cannot be copied back to the employee's int LongAge.
		/// </summary>
		long LongAge{get;set;}
		IList<object> Friends{get;set;}
		string[] Family{get;set;}
		object[] FamilyAges{get;set;}
		ArrayList Ralations{get;set;}
		IList<string> Association{get;set;}
		ExtHashTable AddressMap{get;set;}
		IDictionary<string,string> SelulerMap{get;set;}
		string Parents{get;set;}
		string[] Pets{get;set;}
		BigEmployer Employer{get;set;}
		Color SkinColor{get;set;}
		int FaceColor{get;set;}
		bool Married{get;set;}
		Gender Gender{get;set;}
		/// <summary>
		/// Holds the enum's underlying number, for example 1 for Japan.
		/// </summary>
		int Nationarity{get;set;}
		IList<IDictionary<string,Employer>> Employers{get;set;}
		Image Portrait{get;set;}
		Image Portrait2{get;set;}
		decimal Income{get;set;}
		/// <summary>
		/// Getter only, so a copy into this shape cannot set MyCar through the interface.
		/// </summary>
		string MyCar {get;}
	}
}
