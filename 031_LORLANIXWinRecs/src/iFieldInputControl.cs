/*
 * Describes an input control bound to a profile field and field element. Fill supplies the
 * profile, field and element; Text and SystemText give the shown and system values, and a settable
 * NotGrid flag sits beside them.
 */
using System.Drawing;

namespace LORLANIX.WinRecs;

public interface IFieldInputControl
{
	//property
	LORLANIX.ClassInterfaces.IField        Field        {get;}
	LORLANIX.ClassInterfaces.IFieldElement FieldElement {get;}
	bool   NotGrid    {get;set;}
	string SystemText {get;   }
	string Text       {get;set;}
	Color  BackColor  {get;set;}
	//function
	void Clear();
	void Fill(LORLANIX.ClassInterfaces.IProfile profile, LORLANIX.ClassInterfaces.IField field, LORLANIX.ClassInterfaces.IFieldElement fieldElement);
	void ShowFullNote();
	void ResetValue();
	void SelectAll();

	bool SpaceKey();
}
