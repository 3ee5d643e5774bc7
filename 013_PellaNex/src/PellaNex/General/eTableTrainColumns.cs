/*
 * Train table column positions: id 0, name 1.
 */
namespace PellaNex.General
{
    internal enum ETableTrainColumns
    {
        TrainId,
        TrainName,
    }
}
