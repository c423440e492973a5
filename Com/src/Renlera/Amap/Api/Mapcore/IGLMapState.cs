using Android.Runtime;
using Java.Interop;

namespace Com.Renlera.Amap.Api.Mapcore {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']"
	[Register ("com/renlera/amap/api/mapcore/IGLMapState", "", "Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker")]
	public interface IGLMapState : IJavaObject {

		/// <summary>
		/// The accessors bind to getCameraDegree and setCameraDegree. The handler names point at
		/// IGLMapStateInvoker in the AndroidMapBinding assembly, so renaming that type or the
		/// assembly breaks runtime registration even though the code still compiles.
		/// </summary>
		float CameraDegree { // method and isInterface forced this to be a property since interfaces don't support properties
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='getCameraDegree' and count(parameter)=0]"
			[Register ("getCameraDegree", "()F", "GetGetCameraDegreeHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='setCameraDegree' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setCameraDegree", "(F)V", "GetSetCameraDegree_FHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
			set;
		}

		/// <summary>
		/// The accessors bind to getMapAngle and setMapAngle with float signatures. The value is
		/// passed straight to Java with no range check or normalisation on the .NET side.
		/// </summary>
		float MapAngle { // method and isInterface forced this to be a property since interfaces don't support properties
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='getMapAngle' and count(parameter)=0]"
			[Register ("getMapAngle", "()F", "GetGetMapAngleHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='setMapAngle' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setMapAngle", "(F)V", "GetSetMapAngle_FHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
			set;
		}

		/// <summary>
		/// Read-only because the Java side has no single-argument setter; changing the centre goes
		/// through SetMapGeoCenter, which takes two doubles. This getter and the GetMapGeoCenter
		/// method both bind to the Java name getMapGeoCenter. They are told apart only by their JNI
		/// signatures: "()" returning a DPoint here, against a void overload that takes an IPoint.
		/// A changed signature string would bind to the wrong overload or fail to resolve.
		/// </summary>
		Com.Renlera.Amap.Mapcore.DPoint MapGeoCenter { // method and isInterface forced this to be a property since interfaces don't support properties
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='getMapGeoCenter' and count(parameter)=0]"
			[Register ("getMapGeoCenter", "()Lcom/renlera/amap/mapcore/DPoint;", "GetGetMapGeoCenterHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
			get;
		}

		/// <summary>
		/// The getter and setter each carry their own Register attribute, because Java exposes them
		/// as separate getMapZoomer and setMapZoomer methods. Both signatures, "()F" and "(F)V",
		/// must stay float to match the native methods. CalculateMapZoomer only returns a float and
		/// does not pass through this setter, so its result takes effect only if it is assigned
		/// here.
		/// </summary>
		float MapZoomer { // method and isInterface forced this to be a property since interfaces don't support properties
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='getMapZoomer' and count(parameter)=0]"
			[Register ("getMapZoomer", "()F", "GetGetMapZoomerHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='setMapZoomer' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setMapZoomer", "(F)V", "GetSetMapZoomer_FHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='calculateMapZoomer' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("calculateMapZoomer", "(IIIII)F", "GetCalculateMapZoomer_IIIIIHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
		float CalculateMapZoomer (int p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='getMapGeoCenter' and count(parameter)=1 and parameter[1][@type='com.renlera.amap.mapcore.IPoint']]"
		[Register ("getMapGeoCenter", "(Lcom/renlera/amap/mapcore/IPoint;)V", "GetGetMapGeoCenter_Lcom_renlera_amap_mapcore_IPoint_Handler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
		void GetMapGeoCenter (Com.Renlera.Amap.Mapcore.IPoint p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='recalculate' and count(parameter)=0]"
		[Register ("recalculate", "()V", "GetRecalculateHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
		void Recalculate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='recycle' and count(parameter)=0]"
		[Register ("recycle", "()V", "GetRecycleHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
		void Recycle ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='screenToP20Point' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Point']]"
		[Register ("screenToP20Point", "(IILandroid/graphics/Point;)V", "GetScreenToP20Point_IILandroid_graphics_Point_Handler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
		void ScreenToP20Point (int p0, int p1, global::Android.Graphics.Point p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.api.mapcore']/interface[@name='IGLMapState']/method[@name='setMapGeoCenter' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("setMapGeoCenter", "(DD)V", "GetSetMapGeoCenter_DDHandler:Com.Renlera.Amap.Api.Mapcore.IGLMapStateInvoker, AndroidMapBinding")]
		void SetMapGeoCenter (double p0, double p1);

	}
}
