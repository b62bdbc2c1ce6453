/*
 * Groups an integer loop index with two Element fields, each created non-null.
 */
namespace Renrorio
{
 class LoopData
 {
  public int             iLoop;
  public Element         eAutoLoopActiveFlag = new Element();
  public Element         eAutoLoopNumber = new Element();
 }
}
