/*
 * Collects points picked in a drawing view and hands them to the main form, and starts the
 * application after a permission check. PointPicker asks the drawing picker for points and keeps
 * only each point's X coordinate. It then passes the accumulated list and the owning view to the
 * form through Invoke on its addPickedPointDelegate. Main obtains permission first and then shows
 * MainForm over the Tekla Structures main window. If showing or running the form throws, it
 * unregisters the form's TSEvents, and if that also throws it aborts a picker thread that is still
 * alive.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using Tekla.Structures.Drawing.UI;
using cs_net_lib;
using Tekla.Structures.Drawing;
using TSD = Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using T3D = Tekla.Structures.Geometry3d;
using Tekla.Structures;
using CS_Create_Multiple_Sections_In_Drawings_DR004;


class PointPicker
{
    private MainForm form;
    private Tekla.Structures.Drawing.ViewBase sectionOwner;

    /// <summary>
    /// Points accumulate across calls to PickPoints because this class never clears the list, so
    /// each call hands the form every point picked so far.
    /// </summary>
    private List<Point> points;


    public PointPicker( MainForm frm ){
        this.form = frm;
        this.points = new List<Point>();
    }


    public void PickPoints(){
        Tekla.Structures.Drawing.DrawingHandler drHandler = new Tekla.Structures.Drawing.DrawingHandler();
        try{
            Tekla.Structures.Drawing.UI.Picker picker = drHandler.GetPicker();
            if( picker == null )
                return;

            Tekla.Structures.Drawing.PointList pointList = new Tekla.Structures.Drawing.PointList();
            Tekla.Structures.Drawing.StringList messages = new Tekla.Structures.Drawing.StringList();
            messages.Add( StringTable.GetString( 14935 ));
            // The picker returns both the points and the view they were picked in through out
            // parameters, and the view is kept in the sectionOwner field.
            picker.PickPoints( messages, out pointList, out sectionOwner );
            if( pointList == null || pointList.Count <=0 )
                return;

            // The as cast yields null when the owner is not a View, and that null is passed on to
            // the form.
            Tekla.Structures.Drawing.View view = sectionOwner as Tekla.Structures.Drawing.View;
            // Every picked point is added; the closing middle-button click adds none.
            for( int i=0; i< pointList.Count; i++){
                Point p = pointList[ i ];
                // Only X is kept, so a pick at (1200, 350, 0) is stored as (1200, 0, 0).
                p.Y = 0;
                p.Z = 0;
                points.Add( p );
            }

            if( points.Count <= 0 )
                return;

            // Invoke runs the delegate on the thread that owns the form and waits until it
            // returns.
            form.Invoke( form.addPickedPointDelegate, points, view );
        }catch( Exception e ){
        }
    }
}

static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        Security security = Security.GetInstance();
        security.SecretProgramNameString = StringTable.GetString( 14939 );  // Application name
        security.SecretVersionNumberString = StringTable.GetString( 13742);   // Application version
        //  execute permission check and get permission
        if( !security.ObtainPermission( true )){
            return;
        }
        
        MainForm mainForm = new MainForm( null );

        try{
            // Showing the form with the main window as owner keeps it above that window.
            mainForm.Show( TeklaStructures.MainWindow );
            // The message loop runs for the form shown over the main window, whether or not it
            // took focus.
            if( mainForm.Visible)
                System.Windows.Forms.Application.Run( mainForm );
        }catch( Exception e){
            try{
                if( mainForm != null )
                    mainForm.TSEvents.UnRegister();
            }catch( Exception ee){
                if( mainForm.pointsPickerThread != null && mainForm.pointsPickerThread.IsAlive ){
                    try{
                        mainForm.pointsPickerThread.Abort();
                    }catch{}
                }
            }
        }
    }
}
