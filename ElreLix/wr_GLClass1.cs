/*
 * Keeps a list of ledger accounts, each with a number, a parent number, description strings and a
 * six-slot amount array, and rolls each account's amounts up to its ancestors. Five parallel
 * ArrayLists share one index per account, so adding and clearing always touch all of them
 * together. Lookups by number use ArrayList.BinarySearch, so accounts must be added in the order
 * the default string comparer sorts them, or searches may miss. Amounts enter through AddAccount,
 * AddIncome and AddPost. CalculateAccount must then run before getBalanceAmount can include the
 * rolled-up child totals, which are kept in a separate list.
 */
using System;
using System.Linq;

namespace ElreLix
{
    public class wr_GLClass1
    {

        /// <summary>
        /// The five lists are parallel: entry i of each belongs to the same account, and AddAccount
        /// is the only method that grows them.
        /// </summary>
        private System.Collections.ArrayList aAccountNo;
        private System.Collections.ArrayList aAccountParent;
        private System.Collections.ArrayList aAccountDescript;
        /// <summary>
        /// Each entry is a double[6]. AddIncome adds its Dr and Cr amounts to slots 0 and 1, and
        /// AddPost adds its amounts to slots 2 and 3. BalanceCalculate splits the net balance into
        /// slots 4 and 5.
        /// </summary>
        private System.Collections.ArrayList aAccountAmount;
        /// <summary>
        /// Holds the summed own amounts of all descendants for each account. AddAccount starts each
        /// entry at zero, and CalculateAccount zeroes and refills them.
        /// </summary>
        private System.Collections.ArrayList aChildAmount;

        /// <summary>
        /// Depth counter for one walk up a parent chain; CalculateAccount resets it before each
        /// account's walk.
        /// </summary>
        private int nMaxLoop;

        public wr_GLClass1()
        {
            this.aAccountNo = new System.Collections.ArrayList();
            this.aAccountParent = new System.Collections.ArrayList();
            this.aAccountDescript = new System.Collections.ArrayList();
            this.aAccountAmount = new System.Collections.ArrayList();
            this.aChildAmount = new System.Collections.ArrayList();
            this.nMaxLoop = 0;
        }

        public void Clear()
        {
            this.aAccountNo.Clear();
            this.aAccountParent.Clear();
            this.aAccountDescript.Clear();
            this.aAccountAmount.Clear();
            this.aChildAmount.Clear();
            this.nMaxLoop = 0;
        }

        public void AddAccount(string AccNo, string AccParent)
        {
            this.AddAccount(AccNo, AccParent, 0, 0, 0, 0);
        }

        public void AddAccount(String AccNo, String AccParent, double Amt1, double Amt2, double Amt3, double Amt4)
        {
            // Supplies an empty description array when none is given.
            this.AddAccount(AccNo, AccParent, Amt1, Amt2, Amt3, Amt4, new string[0]);
        }

        public void AddAccount(String AccNo, String AccParent, double Amt1, double Amt2, double Amt3, double Amt4,
                               String[] AccDescript)
        {
            double[] aData = new double[6];
            aData[0] = Amt1;
            aData[1] = Amt2;
            aData[2] = Amt3;
            aData[3] = Amt4;
            // Only slots 0-3 of aData are read; the result is a new array with slots 4 and 5
            // filled.
            aData = this.BalanceCalculate(aData);

            // The number is appended rather than inserted in sorted position, so the order in
            // which the caller adds accounts decides whether later BinarySearch lookups find them.
            this.aAccountNo.Add(AccNo);
            this.aAccountParent.Add(AccParent);
            this.aAccountDescript.Add(AccDescript);
            this.aAccountAmount.Add(aData);

            double[] aChild = new double[6];
            this.aChildAmount.Add(aChild);
        }

        private double[] BalanceCalculate(double[] aData)
        {
            double nBalance = 0;
            double[] anData = new double[6];
            anData[0] = aData[0];
            anData[1] = aData[1];
            anData[2] = aData[2];
            anData[3] = aData[3];

            // Example: 100, 30, 20, 50 gives 40, stored as slot 4 = 40 and slot 5 = 0. Amounts of
            // 10, 50, 0, 0 give -40, stored as slot 4 = 0 and slot 5 = 40. One of the two slots is
            // always zero.
            nBalance = anData[0] - anData[1] + anData[2] - anData[3];
            if (nBalance >= 0)
            {
                anData[4] = nBalance;
                anData[5] = 0;
            }
            else
            {
                anData[4] = 0;
                anData[5] = nBalance * (-1);
            }

            return anData;
        }

        public double[] BalanceAll()
        {
            double[] aData = new double[6];
            double[] aBal;
        
            // The totals cover each account's own amounts only, since child totals are not
            // included. Each stored array is replaced by a freshly balanced copy.
            for (int i = 0; i < this.aAccountAmount.Count; i++)
            {
                aBal = (double[])this.aAccountAmount[i];
                aBal = this.BalanceCalculate(aBal);
                this.aAccountAmount[i] = aBal;
                aData[0] += aBal[0];
                aData[1] += aBal[1];
                aData[2] += aBal[2];
                aData[3] += aBal[3];
                aData[4] += aBal[4];
                aData[5] += aBal[5];
            }
            return aData;
        }

        public void ClearRevExp()
        {
            string strAccNo;

            for (int i = 0; i < this.aAccountAmount.Count; i++)
            {
                strAccNo = this.getAccountNo(i).Substring(0, 1);
                if (strAccNo == "4" || strAccNo == "5" || strAccNo == "6")
                {
                }
            }
        }

        public int AddIncome(String AccNo, double DrAmt, double CrAmt)
        {
            // A negative result means AccNo was not found; nothing changes and the caller gets
            // that negative value back.
            int i = this.aAccountNo.BinarySearch(AccNo);
            if (i >= 0)
            {
                double[] d = (double[])this.aAccountAmount[i];
                d[0] = d[0] + DrAmt;
                d[1] = d[1] + CrAmt;
                d = this.BalanceCalculate(d);
                this.aAccountAmount[i] = d;
            }
            return i;
        }

        public int AddPost(String AccNo, double DrAmt, double CrAmt)
        {
            int i = this.aAccountNo.BinarySearch(AccNo);
            if (i >= 0)
            {
                double[] d = (double[])this.aAccountAmount[i];
                // Works like AddIncome, but on slots 2 and 3.
                d[2] = d[2] + DrAmt;
                d[3] = d[3] + CrAmt;
                d = this.BalanceCalculate(d);
                this.aAccountAmount[i] = d;
            }
            return i;
        }

        public int Search(string AccNo)
        {
            int i = this.aAccountNo.BinarySearch(AccNo);
            return i;
        }

        public String getAccountNo(String AccNo)
        {
            String strAcc = "";
            int i = this.aAccountNo.BinarySearch(AccNo);
            if (i >= 0)
            {
                strAcc = (String)this.aAccountNo[i];
            }
            return strAcc;
        }

        public String getAccountNo(int nItem)
        {
            String strAcc = "";
            if (nItem >= 0 && nItem < this.aAccountNo.Count)
            {
                strAcc = (String)this.aAccountNo[nItem];
            }
            return strAcc;
        }

        public double[] getAmount(String AccNo)
        {
            double[] aData = new double[6];

            int i = this.aAccountNo.BinarySearch(AccNo);
            if (i >= 0)
            {
                // Returns the stored array itself, so a caller that writes into it changes the
                // account's amounts. A number that is not found yields a fresh zeroed array.
                aData = (double[])this.aAccountAmount[i];
            }
            return aData;
        }

        public double[] getAmount(int nItem)
        {
            double[] aData = new double[6];

            if (nItem >= 0 && nItem <this.aAccountAmount.Count)
            {
                aData = (double[])this.aAccountAmount[nItem];
            }
            return aData;
        }

        public String getParent(String AccNo)
        {
            String strAcc = "";
            int i = this.aAccountNo.BinarySearch(AccNo);
            if (i >= 0)
            {
                strAcc = (String)this.aAccountParent[i];
            }
            return strAcc;
        }

        public String getParent(int nItem)
        {
            String strAcc = "";
            if (nItem >= 0 && nItem < this.aAccountParent.Count)
            {
                strAcc = (String)this.aAccountParent[nItem];
            }
            return strAcc;
        }

        public String[] getDescript(String AccNo)
        {
            String[] str = new string[0];
            int i = this.aAccountNo.BinarySearch(AccNo);
            if (i >= 0)
            {
                str = (String[])this.aAccountDescript[i];
            }
            return str;
        }

        public String[] getDescript(int nItem)
        {
            String[] str = new string[0];
            if (nItem >= 0 && nItem < this.aAccountDescript.Count)
            {
                str = (String[])this.aAccountDescript[nItem];
            }
            return str;
        }

        public int getCount()
        {
            return this.aAccountAmount.Count;
        }

        public void CalculateAccount()
        {
            double[] aBalance;
            string strParent;

            // Child totals are zeroed in place first, so repeated calls do not add the same
            // figures twice.
            for (int i = 0; i <aChildAmount.Count; i++)
            {
                aBalance = (double[])aChildAmount[i];
                aBalance[0] = 0;
                aBalance[1] = 0;
                aBalance[2] = 0;
                aBalance[3] = 0;
                aBalance[4] = 0;
                aBalance[5] = 0;
                aChildAmount[i] = aBalance;

            }

            for (int i = 0; i < this.aAccountAmount.Count; i++)
            {
                aBalance = (double[])this.aAccountAmount[i];
                // This is a new balanced array; the stored amounts stay as they were.
                aBalance = this.BalanceCalculate(aBalance);
                strParent = this.getParent(i);
                // A blank parent, or one made of eleven zeros, marks a top-level account, which
                // pushes nothing upward.
                if (strParent.Trim().Length <= 0 || strParent.Trim().Equals("00000000000"))
                {
                    continue;
                }
                // Accounts whose four raw amounts sum to zero are skipped, for example a new
                // account with no postings.
                if ((aBalance[0] + aBalance[1] + aBalance[2] + aBalance[3]) != 0)
                {
                    this.nMaxLoop = 0;
                    this.CalculateParentAccount(strParent, aBalance);
                }
            }

        }

        /// <summary>
        /// Adds one account's full amounts to its parent's child totals, then repeats for that
        /// parent's parent. In this way a leaf's figures reach every ancestor. A parent number not
        /// in the list ends the walk, and so does the tenth level, which also stops a chain that
        /// loops back on itself.
        /// </summary>
        private void CalculateParentAccount(String AccParent, double[] aAmount1)
        {
            if (this.nMaxLoop < 10)
            {
                this.nMaxLoop++;
                double[] aBalance;
                int i = this.aAccountNo.BinarySearch(AccParent);
                if (i >= 0)
                {
                    aBalance = (double[])this.aChildAmount[i];
                    aBalance[0] = aBalance[0] + aAmount1[0];
                    aBalance[1] = aBalance[1] + aAmount1[1];
                    aBalance[2] = aBalance[2] + aAmount1[2];
                    aBalance[3] = aBalance[3] + aAmount1[3];
                    aBalance[4] = aBalance[4] + aAmount1[4];
                    aBalance[5] = aBalance[5] + aAmount1[5];
                    aChildAmount[i] = aBalance;

                    String strParent = this.getParent(i);
                    if (strParent.Trim().Length > 0 && !strParent.Trim().Equals("00000000000"))
                    {
                        if ((aAmount1[0] + aAmount1[1] + aAmount1[2] + aAmount1[3]) != 0)
                        {
                            // Passes the original account's amounts, not this parent's accumulated
                            // totals, so each level up the chain adds only the leaf's own figures.
                            this.CalculateParentAccount(strParent, aAmount1);
                        }
                    }

                }
            }
        }

        public double[] getBalanceAmount(String AccNo)
        {
            double[] aBal = new double[6];
            int i = this.aAccountNo.BinarySearch(AccNo);
            if (i >= 0)
            {
                return this.getBalanceAmount(i);
            }
            else
            {
                // A number that is not found gives an all-zero result.
                return this.BalanceCalculate(aBal);
            }
        }

        public double[] getBalanceAmount(int nItem)
        {
            double[] aBal = new double[6];
            if (nItem >= 0 && nItem < this.aAccountAmount.Count)
            {
                // The array is cloned so that adding the child totals below leaves the stored
                // amounts unchanged.
                aBal = (double[])((double[])this.aAccountAmount[nItem]).Clone();
                double[] aChildBal = (double[])this.aChildAmount[nItem];

                aBal[0] = aBal[0] + aChildBal[0];
                aBal[1] = aBal[1] + aChildBal[1];
                aBal[2] = aBal[2] + aChildBal[2];
                aBal[3] = aBal[3] + aChildBal[3];
                aBal[4] = aBal[4] + aChildBal[4];
                aBal[5] = aBal[5] + aChildBal[5];
            }

            // The summed slots 4 and 5 are discarded and recomputed from the summed slots 0-3. For
            // example, own amounts 100/0/0/0 plus child totals 0/60/0/0 give slot 4 = 40 and slot
            // 5 = 0.
            return this.BalanceCalculate(aBal);

        }

    }

}
