using System;
using System.Windows.Forms;

namespace BelveVik
{
  //****************************************************************
  public class ShowHourglass : IDisposable
  {
    /*************************************************************
    With this class, you can display the hourglass
    cursor (app starting cursor) for as long as you want, for example during
    heavy calculation being performed.

    Usage
    -----

    using( new ShowHourglass() )
    {
      // do your stuff here

      .
      .

      .
    }
    *************************************************************/

    Cursor curr;

    //================================================================
    public ShowHourglass()
    {
      // Keeps the previous cursor so Dispose can put it back. Nested uses restore in reverse
      // order.
      curr = Cursor.Current;
      Cursor.Current = Cursors.AppStarting;
    }
    //================================================================
    public void Dispose()
    {
      // Restores whatever cursor was current when this instance was created.
      Cursor.Current = curr;
    }
  }
}
