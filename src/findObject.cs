/*
 * Wraps either a cell or a commentWithRungNumber behind a type tag, with a helper that builds a
 * new wrapper around a data copy.
 */
namespace Renrorio
{
 public class findObject
 {
  public enum sortTypes {commentWithRungNumber=0, cell=1};
  public sortTypes  myType;
  public object     myObject = new object();

  /// <summary>
  /// Any myType other than cell takes the comment branch, so myObject must then be a
  /// commentWithRungNumber or the cast throws.
  /// </summary>
  public static findObject transferDataOnly(findObject input)
  {
   findObject rval = new findObject();

   if (input.myType == findObject.sortTypes.cell)
   {
    rval.myType     = findObject.sortTypes.cell;
    rval.myObject   = cell.transferDataOnly((cell)input.myObject);
   }
   else
   {
    rval.myType     = findObject.sortTypes.commentWithRungNumber;
    commentWithRungNumber c = new commentWithRungNumber();
    c.iRungNumber = ((commentWithRungNumber)input.myObject).iRungNumber;
    c.myComment.bComment = ((commentWithRungNumber)input.myObject).myComment.bComment;
    // Calling ToString throws if sComment is null.
    c.myComment.sComment = ((commentWithRungNumber)input.myObject).myComment.sComment.ToString();
    rval.myObject   = c;
   }
   return    rval;
  }
 }
}
