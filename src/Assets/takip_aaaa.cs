/*
 * Positions the play camera around Ana.aaaa in LateUpdate, only while Ana.game_b is true.
 * Ana.m_aaaa picks the mode. Modes 4 and 5 parent Ana.play_cam to Ana.aaaa at a fixed local pose
 * chosen by Ana.rand_cam_m. Mode 777 places the camera, detaches it and turns it slightly toward
 * Ana.aaaa's rotation. Any other mode detaches the camera and eases this object's rotation and
 * position toward a spot above and behind Ana.aaaa, or behind Ana.go_zehir while
 * Ana.zehirdevrede_b is set, when time is also slowed.
 */
using UnityEngine;

public class takip_aaaa : MonoBehaviour {
	
	/// <summary>
	/// camy and camz are the height and the distance behind the target, and camrotx is extra pitch.
	/// LateUpdate reassigns them every frame, so values set in the inspector do not last.
	/// </summary>
	public float camy;
	public float camz;
	public float camrotx;
	public float zehirdevrede_c;
	
	
	// Use this for initialization
	void Start () {
		
		
		camy=2.4f;
		camz=3.9f;
		camrotx=9f;


		camy=3.4f;
		camz=3.9f;
		camrotx=12f;
		
		camy=4f;
		camz=9f;
		camrotx=9f;
		
		

		
		camy=10f;
		camz=14f;
		camrotx=24f;
		
		camy=9f;
		camz=13f;
		camrotx=15f;
		
		
		camy=12f;
		camz=15f;
		camrotx=18f;
		
		
		camy=5f;
		camz=7f;
		camrotx=15f;

		
		
		
	}
	
	// Update is called once per frame
	void LateUpdate() {
		
		if(Ana.game_b==false){return;}
		
		
		
		// With set_cam 0 the offsets in use are camy 5, camz 6.5 and pitch 18. Any other value
		// gives 6, 7 and 24.
		if(Ana.set_cam==0)
		{

			camy=15f;
			camz=18f;
			camrotx=24f;

			
			camy=3.3f;
			camz=3.6f;
			camrotx=15f;
			
			camy=3.1f;
			camz=4.4f;
			camrotx=15f;
			
			camy=3f;
			camz=6f;
			camrotx=6f;
			
			camy=5f;
			camz=6.5f;
			camrotx=18f;
			
		}
		else
		{
			camy=6f;
			camz=7f;
			camrotx=24f;
		}
		
		
		
		
		
		
		
		Vector3 vc2=new Vector3();
		

		
		
		
		
		
		if(Ana.m_aaaa==4)
		{
			Ana.play_cam.transform.parent=Ana.aaaa.transform;
			Ana.play_cam.fieldOfView=60;
			
			
			
			// Forcing 0 sends mode 4 to the plain behind view. Mode 5 has no such reset.
			if(Ana.set_cam==0){Ana.rand_cam_m=0;}
			
			
			// The value 4 asks for a new pick. It resolves once to 1, 2 or 3, and that choice
			// holds until rand_cam_m is set to 4 again.
			if(Ana.rand_cam_m==4)
			{
				if(Ana.Sans(0.3f)){Ana.rand_cam_m=1;}
				else if(Ana.Sans(0.5f)){Ana.rand_cam_m=2;}
				else{Ana.rand_cam_m=3;}
			}
			
			
			
			
			if(Ana.rand_cam_m==1)
			{
				Ana.play_cam.transform.localPosition=new Vector3(4,4,7);
				Ana.play_cam.transform.localRotation=Quaternion.Euler(24 , -120 , 0);

			}
			else if(Ana.rand_cam_m==2)
			{
				
				Ana.play_cam.transform.localPosition=new Vector3(6,6,9);
				Ana.play_cam.transform.localRotation=Quaternion.Euler(36 , -120 , 0);
				
				
			}
			else
			{

				// Negative z puts the camera behind the target and camy raises it; camrotx tilts
				// it down.
				Ana.play_cam.transform.localPosition=new Vector3(0,camy,-camz);
				Ana.play_cam.transform.localRotation=Quaternion.Euler(camrotx , 0 , 0);

			}
			
			
			
			
			
			return;
		}
		




		if(Ana.m_aaaa==5)
		{
			Ana.play_cam.transform.parent=Ana.aaaa.transform;
			Ana.play_cam.fieldOfView=60;
			
			
			

			
			
			if(Ana.rand_cam_m==4)
			{
				if(Ana.Sans(0.3f)){Ana.rand_cam_m=1;}
				else if(Ana.Sans(0.5f)){Ana.rand_cam_m=2;}
				else{Ana.rand_cam_m=3;}
			}
			
			
			
			
			if(Ana.rand_cam_m==1)
			{
				Ana.play_cam.transform.localPosition=new Vector3(4,4,7);
				Ana.play_cam.transform.localRotation=Quaternion.Euler(24 , -120 , 0);
				
			}
			else if(Ana.rand_cam_m==2)
			{
				
				Ana.play_cam.transform.localPosition=new Vector3(6,6,8);
				Ana.play_cam.transform.localRotation=Quaternion.Euler(24 , -120 , 0);
				
				
			}
			else
			{
				Ana.play_cam.transform.localPosition=new Vector3(0,camy,-camz);
				Ana.play_cam.transform.localRotation=Quaternion.Euler(camrotx , 0 , 0);
				
			}
			
			
			return;
		}
		

		





		if(Ana.m_aaaa==777)
		{






			// Setting the local position while parented puts the camera at (0,4,-5) in Ana.aaaa's
			// space. Unparenting then keeps that world pose.
			Ana.play_cam.transform.parent=Ana.aaaa.transform;
			Ana.play_cam.transform.localPosition=new Vector3(0-0,4,-5);
			Ana.play_cam.fieldOfView=60;
			
			
			Ana.play_cam.transform.parent=null;
			
			
			float fx=Ana.Aci180(Ana.aaaa.transform.rotation.eulerAngles.x) - Ana.Aci180(Ana.play_cam.transform.rotation.eulerAngles.x);
			float fy=Ana.Aci180(Ana.aaaa.transform.rotation.eulerAngles.y) - Ana.Aci180(Ana.play_cam.transform.rotation.eulerAngles.y);
			float fz=Ana.Aci180(Ana.aaaa.transform.rotation.eulerAngles.z) - Ana.Aci180(Ana.play_cam.transform.rotation.eulerAngles.z);
			
			
			// Wrapping keeps the turn on the short way round. Example: a gap of 340 becomes -20.
			if(fx<-180){fx=360 +fx;}
			else if(fx>180){fx=-360 +fx;}
			if(fy<-180){fy=360 +fy;}
			else if(fy>180){fy=-360 +fy;}
			if(fz<-180){fz=360 +fz;}
			else if(fz>180){fz=-360 +fz;}
			
			
			
			// Each frame closes only 0.05% of each axis gap.
			Ana.play_cam.transform.Rotate( fx *0.0005f , fy *0.0005f , fz *0.0005f );
			return;
		}





		Ana.play_cam.transform.parent=null;
		
		
		

		vc2=Ana.aaaa.transform.rotation.eulerAngles;

		
		float turnspeed=0;
		
		
		
		float ux1=base.transform.rotation.eulerAngles.y;
		
		vc2.y=Ana.Aci180(vc2.y);
		ux1=Ana.Aci180(ux1);
		
		
		
		
		float ux2 = (vc2.y - ux1);
		// The yaw rate is |(gap/10)^3|*0.05, clamped to 0.05..0.1. Example: a 40° gap gives 3.2,
		// clamped to 0.1, so yaw moves 4° this frame. A 10° gap gives 0.05, so it moves 0.5°.
		if(ux2< -180){ux2=360+ux2;}else if(ux2>180){ux2 = -360 + ux2;}
		
		float hiz=ux2/10.0f;
		hiz=Mathf.Pow(hiz , 3);
		
		hiz=Mathf.Abs(hiz);
		hiz*=0.05f;
		if(hiz>0.1f){hiz=0.1f;}
		if(hiz<0.05f){hiz=0.05f;}
		
		
		
		
		
		ux2*=hiz;
		
		ux1+=ux2;
		
		
		
		vc2.y=ux1;
		
		
		// This snaps yaw straight to go_zehir's, bypassing the easing.
		if(Ana.zehirdevrede_b)
		{
			vc2.y=Ana.go_zehir.transform.rotation.eulerAngles.y;
		}
		
		
		
		
		
		
		ux1=base.transform.rotation.eulerAngles.x;

		
		// This overwrite lasts only for this frame, because the set_cam block resets camrotx next
		// frame.
		if(Ana.fps_b){camrotx=-3;}
		vc2.x=Ana.Aci180(vc2.x + camrotx);
		ux1=Ana.Aci180(ux1);
		
		
		
		ux2 = (vc2.x - ux1);
		if(ux2< -180){ux2=360+ux2;}else if(ux2>180){ux2 = -360 + ux2;}
		
		
		// Pitch uses a linear rate clamped to 0.02..0.3. Example: a 30° gap gives 0.15, so pitch
		// moves 4.5°.
		hiz=ux2/10.0f;
		
		hiz=Mathf.Abs(hiz);
		hiz*=0.05f;
		if(hiz>0.3f){hiz=0.3f;}
		if(hiz<0.02f){hiz=0.02f;}
		
		
		
		ux2*=hiz;
		
		ux1+=ux2;
		
		
		
		vc2.x=ux1;
		

		if(Ana.zehirdevrede_b)
		{
			
			vc2.x= Ana.go_zehir.transform.rotation.eulerAngles.x + 15;
			
		}
		
		
		
		
		
		
		
		
		// Zero roll keeps the view level.
		vc2.z=0;
		transform.rotation=Quaternion.Euler(vc2);
		
		
		
		
		
		
		Vector3 vc=new Vector3();
		vc=Vector3.zero;
		
		
		if(Ana.fps_b)
		{
			// Vector3.back*-2.6 points forward, so this target is 1.5 up and 2.6 ahead of
			// Ana.aaaa.
			vc = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.up*1.5f+Vector3.back*-2.6f);
		}
		else
		{
			vc = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.up*camy+Vector3.back*camz);
		}
		




		if(Ana.zehirdevrede_b)
		{
			
			// zehirdevrede_c counts seconds since Ana.zehirdevrede_b turned on. After 0.11 s the
			// target moves behind go_zehir, and after 0.12 s the game runs at 0.12 speed.
			// deltaTime is scaled, so the count slows too.
			if(zehirdevrede_c>0.11f)
			{
				vc= Ana.go_zehir.transform.position + Ana.go_zehir.transform.TransformDirection(Vector3.up*2.2f+Vector3.back*5);
			}
			
			zehirdevrede_c+=Time.deltaTime;
			
			
			if(zehirdevrede_c> 0.12f){	Time.timeScale=0.12f; }
			
			Ana.play_cam.fieldOfView=60;
		}
		else
		{
			// Time scale is restored only if the slowdown had started, and the counter then resets
			// for the next activation.
			if(zehirdevrede_c>0.12f){	Time.timeScale=1f; }
			zehirdevrede_c=0;
			if(Ana.fps_b){Ana.play_cam.fieldOfView=30;}
			else{Ana.play_cam.fieldOfView=60;}
		}
		
		Vector3 vc3=new Vector3();
		vc3=base.transform.position;
		
		Vector3 vc4=new Vector3();
		
		vc4.y=vc.y-vc3.y;
		vc4.x=vc.x-vc3.x;
		vc4.z=vc.z-vc3.z;
		
		
		
		
		vc2=new Vector3();
		vc2 = vc4;
		
		
		// vc2 now holds a per-axis blend factor. In third person the position covers 17% of the
		// gap each frame, so the speed depends on frame rate.
		turnspeed=0.17f;
		
		
		vc2.x=turnspeed;
		vc2.y=turnspeed;
		vc2.z=turnspeed;
		
		
		
		
		
		
		
		
		
		
		
		
		// In fps or zehir mode vc4 stays the full gap, so the position snaps to the target.
		if(Ana.fps_b==false && Ana.zehirdevrede_b==false)
		{
			vc4.x=vc4.x * vc2.x;
			vc4.y=vc4.y * vc2.y;
			vc4.z=vc4.z * vc2.z;
		}
		
		
		vc3+=vc4;
		
		base.transform.position=vc3;
		
		
		
		
		
		
		
	}
}
