/*
 * Describes a named search: its title, criteria and the active-only and top-count flags sit beside
 * a Query method that returns a DataSet.
 */
using System.Data;

namespace LORLANIX.WinRecs;

public interface IQuerySearch
{
	//property
	string SearchName          {get;   }
	string TitleHeader         {get;set;}
	string Criteria            {get;set;}
	bool ActiveValuesOnly      {get;set;}
	bool UseTopCount           {get;set;}
	//method
	DataSet Query     ();
}
