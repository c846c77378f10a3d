using System;
using System.Collections;


namespace ElreLix
{
	/// <summary>
	/// Summary description for IComparAccNo1.
	/// </summary>
	//เอาไว้ sort ตาม รหัส ของ รายการ ทั้ง 2 level
	//เอาไว้กับ BalanceSheet, SumStatement
	public class IComparAccNo1:IComparer
	{
		/// <summary>
		/// Orders rows by the first two elements joined as text, ignoring case. Each row must be an
		/// ArrayList with at least two elements, or the cast or index throws.
		/// </summary>
		int IComparer.Compare(Object x,Object y) 
		{
			ArrayList vx;
			ArrayList vy;

			vx=(ArrayList)x;
			vy=(ArrayList)y;

			Object xx,yy;
			xx=vx[0].ToString()+vx[1].ToString();
			yy=vy[0].ToString()+vy[1].ToString();


			return new CaseInsensitiveComparer().Compare(xx,yy); 
		}
	}
}
