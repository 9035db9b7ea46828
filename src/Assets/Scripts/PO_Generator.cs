/*
class that provides purchase order data for the player to read and then input into the Excel database

It contains arrays of customer first names, customer last names, item names, item prices and whether each
item makes a valid PO. Names are picked at random, item data is taken from the current index, which
setRandIndex() moves to a new random item.

*/
using System;
using UnityEngine;

	//this class contains a series of customer first names, customer last names, and office supply items
	public class PO_Generator : MonoBehaviour {
		//personal name information
		public const int MAX_ARR_SIZE=41;
		/// <summary>
		/// The five arrays are parallel: itemName, itemPrice and validPO share one index, so
		/// adding, removing or reordering an item means changing all three at that same index.
		/// Start assumes every array holds at least MAX_ARR_SIZE entries and overwrites indices 0
		/// to 40.
		/// </summary>
		public string[] firstName = new string[MAX_ARR_SIZE];
		public string[] lastName = new string[MAX_ARR_SIZE];
		public string[] itemName = new string[MAX_ARR_SIZE];
		public float[] itemPrice = new float[MAX_ARR_SIZE];
		public bool[] validPO=new bool[MAX_ARR_SIZE];
		public int currIndex;
		
		void Start()
		{
			firstName[0]="Chad";
			firstName[1]="Luis";
			firstName[2]="Kevin";
			firstName[3]="Kyle";
			firstName[4]="Jackie";
			firstName[5]="Casey";
			firstName[6]="Joy";
			firstName[7]="Alyssa";
			firstName[8]="Shannon";
			firstName[9]="Chaz";
			firstName[10]="Mike";
			firstName[11]="Warner";
			firstName[12]="Vladmir";
			firstName[13]="Jaz";
			firstName[14]="Matthew";
			firstName[15]="Icea";
			firstName[16]="Morgan";
			firstName[17]="Daniel";
			firstName[18]="Maria";
			firstName[19]="Freman";
			firstName[20]="Garrett";
			firstName[21]="James";
			firstName[22]="Niagra";
			firstName[23]="Jason";
			firstName[24]="Phoebe";
			firstName[25]="Dillan";
			firstName[26]="Sally";
			firstName[27]="Randy";
			firstName[28]="Peter";
			firstName[29]="Bort";
			firstName[30]="Helen";
			firstName[31]="Star";
			firstName[32]="Hideki";
			firstName[33]="ChinWong";
			firstName[34]="Somoan";
			firstName[35]="Evonna";
			firstName[36]="Amir";
			firstName[37]="Makeda";
			firstName[38]="Millie";
			firstName[39]="Jennifer";
			firstName[40]="Corryn";
			
			lastName[0]="Quillbury";
			lastName[1]="Marrowfield";
			lastName[2]="Thistlewood";
			lastName[3]="Brackenridge";
			lastName[4]="Coppervale";
			lastName[5]="Duskmoor";
			lastName[6]="Fernhollow";
			lastName[7]="Glimmerton";
			lastName[8]="Hazelwick";
			lastName[9]="Ironbrook";
			lastName[10]="Juniperly";
			lastName[11]="Kettleworth";
			lastName[12]="Lanternby";
			lastName[13]="Mossgrove";
			lastName[14]="Nettlefield";
			lastName[15]="Oakhurst";
			lastName[16]="Pebbleton";
			lastName[17]="Quarrington";
			lastName[18]="Rookwell";
			lastName[19]="Saltmarsh";
			lastName[20]="Tumbleford";
			lastName[21]="Umberly";
			lastName[22]="Vexley";
			lastName[23]="Willowmere";
			lastName[24]="Yarrowby";
			lastName[25]="Zephyrfield";
			lastName[26]="Ambermoor";
			lastName[27]="Birchcombe";
			lastName[28]="Cinderfell";
			lastName[29]="Dapplewood";
			lastName[30]="Emberly";
			lastName[31]="Foxglade";
			lastName[32]="Gorsebrook";
			lastName[33]="Heathmoor";
			lastName[34]="Inkwell";
			lastName[35]="Jasperton";
			lastName[36]="Kindlewood";
			lastName[37]="Larkspur";
			lastName[38]="Maplethorpe";
			lastName[39]="Nutbrook";
			lastName[40]="Orchardley";
			
			itemName[0]="Paper clips";
			itemName[1]="LCD monitors";
			itemName[2]="Box of paper";
			itemName[3]="Post-it notes";
			itemName[4]="Red staplers";
			itemName[5]="Office chairs";
			itemName[6]="Fireworks";
			itemName[7]="Anti-depression pills";
			itemName[8]="Mail-order brides";
			itemName[9]="Kendo sticks";
			itemName[10]="CellPhone";
			itemName[11]="Red Pens";
			itemName[12]="Scissors";
			itemName[13]="Box Cutters";
			itemName[14]="Pencils";
			itemName[15]="Compressed Air Cans";
			itemName[16]="Cigarettes";
			itemName[17]="Caffeine pills";
			itemName[18]="Spray Paint";
			itemName[19]="Kendo Armor";
			itemName[20]="NetBooks";
			itemName[21]="MousePads";
			itemName[22]="Presentation Boards";
			itemName[23]="Easles";
			itemName[24]="Columbian Coffee";
			itemName[25]="Sugar";
			itemName[26]="Car Muffler";
			itemName[27]="Linoleum Sheets";
			itemName[28]="ShotGun Shells";
			itemName[29]="Generic Game Console";
			itemName[30]="Robot Unit";
			itemName[31]="Box of Paper Clips";
			itemName[32]="Batteries";
			itemName[33]="Minty Gum Sticks";
			itemName[34]="Box of Tape";
			itemName[35]="Styrofoam Cups";
			itemName[36]="Katana Swords";
			itemName[37]="Live Crabs";
			itemName[38]="GirlPlay Magazine";
			itemName[39]="Radiated Rat Poison";
			itemName[40]="Edible Shoe Rubber";
			
			itemPrice[0]=5;
			itemPrice[1]=150;
			itemPrice[2]=80;
			itemPrice[3]=3;
			itemPrice[4]=12;
			itemPrice[5]=100;
			itemPrice[6]=50;
			itemPrice[7]=30;
			itemPrice[8]=69;
			itemPrice[9]=20;
			itemPrice[10]=600;
			itemPrice[11]=5;
			itemPrice[12]=6;
			itemPrice[13]=2;
			itemPrice[14]=2;
			itemPrice[15]=12;
			itemPrice[16]=20;
			itemPrice[17]=20;
			itemPrice[18]=14;
			itemPrice[19]=320;
			itemPrice[20]=525;
			itemPrice[21]=3;
			itemPrice[22]=20;
			itemPrice[23]=23;
			itemPrice[24]=12;
			itemPrice[25]=6;
			itemPrice[26]=150;
			itemPrice[27]=80;
			itemPrice[28]=70;
			itemPrice[29]=249;
			itemPrice[30]=1115;
			itemPrice[31]=10;
			itemPrice[32]=20;
			itemPrice[33]=3;
			itemPrice[34]=12;
			itemPrice[35]=15;
			itemPrice[36]=150;
			itemPrice[37]=30;
			itemPrice[38]=69;
			itemPrice[39]=20;
			itemPrice[40]=80;
			
			// Flags run in blocks: indices 0-5 are true, then 6-10 false, and after that blocks of
			// five alternate true and false up to index 40.
			validPO[0]=true;
			validPO[1]=true;
			validPO[2]=true;
			validPO[3]=true;
			validPO[4]=true;
			validPO[5]=true;
			validPO[6]=false;
			validPO[7]=false;
			validPO[8]=false;
			validPO[9]=false;
			validPO[10]=false;
			validPO[11]=true;
			validPO[12]=true;
			validPO[13]=true;
			validPO[14]=true;
			validPO[15]=true;
			validPO[16]=false;
			validPO[17]=false;
			validPO[18]=false;
			validPO[19]=false;
			validPO[20]=false;
			validPO[21]=true;
			validPO[22]=true;
			validPO[23]=true;
			validPO[24]=true;
			validPO[25]=true;
			validPO[26]=false;
			validPO[27]=false;
			validPO[28]=false;
			validPO[29]=false;
			validPO[30]=false;
			validPO[31]=true;
			validPO[32]=true;
			validPO[33]=true;
			validPO[34]=true;
			validPO[35]=true;
			validPO[36]=false;
			validPO[37]=false;
			validPO[38]=false;
			validPO[39]=false;
			validPO[40]=false;
			// Until setRandIndex is called, the item getters return the entry at index 0.
			currIndex =0;
		}//end initialization
		void Update(){
			
		}
		
		//reandomly return one of the items in hte array
		public string getFirstName(){
            // The integer overload of Random.Range excludes max, so this yields 0 to 40 and never
            // reads past the end. Each call draws again, independent of currIndex and of
            // getLastName.
            int rand = UnityEngine.Random.Range(0, MAX_ARR_SIZE);
			return firstName[rand];
		}//end getFirstName method
		//reandomly return one of the items in hte array
		public string getLastName(){
            // Drawn separately from the first name, so any first name can pair with any last name.
            int rand = UnityEngine.Random.Range(0, MAX_ARR_SIZE);
			return lastName[rand];
		}//end getLastName method
		//returns the item at the current index
		public string getItemName(){
			// getItemName, getItemPrice and getValidPO all read the same currIndex, so their
			// results describe one item until setRandIndex moves it.
			return itemName[currIndex];
		}//end getItemName
		public float getItemPrice(){
			return itemPrice[currIndex];
		}//end getItemPrice
		public bool getValidPO(){
			return validPO[currIndex];
		}
		//method generates a random qty thats within specified range
		public int getItemQty(int min, int max){
            // The integer overload excludes max: getItemQty(1, 5) yields 1 to 4. If min equals max
            // it returns min.
            return UnityEngine.Random.Range(min, max);
		}//end getItemQty
		//sets currindex to a new random index
		public void setRandIndex(){
            // Any index can repeat, including the current one, so two orders in a row may carry
            // the same item.
            currIndex = UnityEngine.Random.Range(0, MAX_ARR_SIZE); //pick random customer
		}//end setRandIndex
		
}
