/*
 * Builds a layout's element collection from database rows. Create loads every BAT_Layout row with
 * the given record id and asks the key factory for the layout's key fields. It then turns each row
 * into an incoming or outgoing element with its own source, target, recode, runtime element and
 * transform, and wraps the result in a LayoutElements. Loading, building and wrapping happen in
 * that order on each call, and no state is kept between calls beyond the injected factories.
 */
namespace LORLANIX.ClientInterfaces
{
    using System.Collections.Generic;
    using System.Data;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.ClientInterfaces.Recodes;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    public class LayoutElementsFactory : ILayoutElementsFactory
    {
        private readonly IDataAccess db;

        private readonly LayoutKeysFactory keysFactory;

        private readonly MappingSource.Factory sourceFactory;

        private readonly MappingTarget.Factory targetFactory;

        /// <summary>
        /// These two factories are created per factory instance rather than injected; they turn a
        /// row's AssignmentID and RecodeID into the runtime element and recode given to each
        /// element.
        /// </summary>
        private LayoutRuntimeElementFactory runtimeElementFactory = new LayoutRuntimeElementFactory();

        private RecodeFactory layoutElementRecodeFactory = new RecodeFactory();

        public LayoutElementsFactory(
            IDataAccess db, 
            LayoutKeysFactory keysFactory, 
            MappingSource.Factory sourceFactory, 
            MappingTarget.Factory targetFactory)
        {
            this.db = db;
            this.keysFactory = keysFactory;
            this.sourceFactory = sourceFactory;
            this.targetFactory = targetFactory;
        }

        public ILayoutElements Create(LayoutType layoutType, int recordID)
        {
            // A record id of 0 yields null rather than LayoutElements.Empty, so callers must check
            // for null.
            if (recordID == 0)
            {
                return null;
            }

            LayoutDbTable layoutTable = this.GetLayoutTable(recordID);
            LayoutKeyFields keys = this.keysFactory.Create(recordID);
            IEnumerable<ILayoutElement> elements = this.Build(layoutType, layoutTable);

            // LayoutElements adds each element by its target key with Dictionary.Add, so two rows
            // whose targets share an index key make this constructor throw.
            return new LayoutElements(keys, elements);
        }

        private IEnumerable<ILayoutElement> Build(LayoutType layoutType, LayoutDbTable layoutTable)
        {
            List<ILayoutElement> elements = new List<ILayoutElement>();

            if (layoutTable == null)
            {
                // This happens all the time when the layout doesn't exist or is empty.  Not an error that needs reporting.
                return elements;
            }

            // Rows arrive in the query's Position, Segment, FieldID, Component order, and one
            // element is built per row, including rows marked Ignore, whose flag is passed into
            // the element's constructor.
            foreach (LayoutDbRow row in layoutTable)
            {
                string comments = row.Comments;

                MappingSource source = this.sourceFactory.Create(layoutType, row);
                MappingTarget target = this.targetFactory.Create(layoutType, row);
                IRecode recode = this.layoutElementRecodeFactory.Create(row.RecodeID);
                ILayoutRuntimeElement runtimeElement = this.runtimeElementFactory.Create(row.RuntimeElementId);
                // The transform depends on the source and recode just built, so it must be created
                // after them.
                MappingTransform transform = MappingTransform.Create(source, recode);

                LayoutElement element;
                // The layout type alone decides the element class; both constructors take the same
                // arguments in the same order.
                if (layoutType.IsOutgoing())
                {
                    element = new OutgoingLayoutElement(
                        row.Ignore,
                        row.IsUpdatable,
                        row.BatchRepeat,
                        comments,
                        runtimeElement,
                        recode,
                        source,
                        target,
                        transform,
                        row.RepeatSupported);
                }
                else
                {
                    element = new IncomingLayoutElement(
                        row.Ignore,
                        row.IsUpdatable,
                        row.BatchRepeat,
                        comments,
                        runtimeElement,
                        recode,
                        source,
                        target,
                        transform,
                        row.RepeatSupported);
                }

                elements.Add(element);
            }

            return elements;
        }

        private LayoutDbTable GetLayoutTable(int layoutId)
        {
            // The table starts empty and the callback adds one row per returned record, so a
            // layout with no rows returns an empty table, never null.
            LayoutDbTable table = new LayoutDbTable();
            ICommand command = Command(layoutId);

            this.db.ExecuteQuery(
                command,
                delegate (DataRow record) 
                { 
                    // Columns are read by name, not position: AssignmentID feeds RuntimeElementId
                    // and FieldOcc feeds Repeat, and the enum columns fall back to None or No
                    // where a default is given.
                    var row = new LayoutDbRow
                    {
                        RecordID = record.ToInt32("RecordID"),
                        Ignore = record.ToBoolean("Ignore"),
                        IndexKey = record.ToString("IndexKey"),
                        FieldKey = record.ToString("FieldKey"),
                        Occurrence = record.ToInt32("Occurrence"),
                        Position = record.ToInt32("Position"),
                        FieldLen = record.ToInt32("FieldLen"),
                        TextFormat = record.ToEnum("TextFormat", eElementFormat.None),
                        Justification = record.ToEnum("Justification", eElementJustification.None),
                        RecodeID = record.ToInt32("RecodeID"),
                        RuntimeElementId = record.ToInt32("AssignmentID"),
                        IsUpdatable = record.ToEnum<eIsUpdatable>("IsUpdatable"),
                        BatchRepeat = record.ToBoolean("BatchRepeat"),
                        Segment = record.ToString("Segment"),
                        SetID = record.ToInt32("SetID"),
                        FieldID = record.ToInt32("FieldID"),
                        Repeat = record.ToInt32("FieldOcc"),
                        Component = record.ToInt32("Component"),
                        SubComponent = record.ToInt32("SubComponent"),
                        RecodeHL7 = record.ToInt32Nullable("RecodeHL7"),
                        Comments = record.ToStringNullable("Comments"),
                        OccurrenceKey = record.ToEnum("OccurrenceKey", OccurrenceKeyType.No),
                        RepeatSupported = record.ToEnum("RepeatSupported", RepeatSupportedType.No),
                    };

                    table.Add(row);
                });

            return table;
        }

        private static ICommand Command(int recordID)
        {
            // The nolock hints read without taking shared locks, so uncommitted changes may be
            // read. The record id is passed as a typed parameter rather than spliced into the SQL
            // text.
            cCommand command = new cCommand(
                eCommandType.ParameterizedQuery,
                @"
select RecordID,Ignore,IndexKey,FieldKey,Occurrence,Position,FieldLen,TextFormat,Justification,RecodeID,OccurrenceKey,AssignmentID,IsUpdatable,BatchRepeat,Segment,SetID,FieldID,FieldOcc,Component,SubComponent, RecodeHL7, Comments, RepeatSupported 
from BAT_Layout with (nolock) 
where RecordID = @RecordID 
order by Position, Segment, FieldID, Component",
                "");

            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, recordID));

            return command;
        }
    }
}
