/*
 * Exposes a Java interface of info-window animation, background and start calls to C#, so managed
 * code can drive a Java implementation through the named invoker type or supply its own.
 * Animations and the listener pass as bound Java objects, while colour and scale values pass as
 * JNI int and float primitives.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
    [Register("com/renlera/amap/mapcore/interfaces/IInfoWindowManager", "", "Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker")]
    public interface IInfoWindowManager : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Takes an Animation and an Animation.IAnimationListener in one call, and the JNI
        /// signature shows Animation$AnimationListener nested in the Java Animation class, matching
        /// the managed nested type.
        /// </summary>
        [Register("setInfoWindowAnimation", "(Lcom/amap/api/maps/model/animation/Animation;Lcom/amap/api/maps/model/animation/Animation$AnimationListener;)V", "GetSetInfoWindowAnimation_Lcom_amap_api_maps_model_animation_Animation_Lcom_amap_api_maps_model_animation_Animation_AnimationListener_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, AndroidMapBinding")]
        void SetInfoWindowAnimation(Com.Amap.Api.Maps.Model.Animation.Animation p0, Com.Amap.Api.Maps.Model.Animation.Animation.IAnimationListener p1);
        [Register("setInfoWindowAppearAnimation", "(Lcom/amap/api/maps/model/animation/Animation;)V", "GetSetInfoWindowAppearAnimation_Lcom_amap_api_maps_model_animation_Animation_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, AndroidMapBinding")]
        void SetInfoWindowAppearAnimation(Com.Amap.Api.Maps.Model.Animation.Animation p0);
        /// <summary>
        /// (I)V means the colour crosses JNI as a single 32-bit int, and the interface fixes
        /// nothing beyond that type.
        /// </summary>
        [Register("setInfoWindowBackColor", "(I)V", "GetSetInfoWindowBackColor_IHandler:Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, AndroidMapBinding")]
        void SetInfoWindowBackColor(int p0);
        [Register("setInfoWindowBackEnable", "(Z)V", "GetSetInfoWindowBackEnable_ZHandler:Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, AndroidMapBinding")]
        void SetInfoWindowBackEnable(bool p0);
        /// <summary>
        /// (FF)V means two Java floats, passed as p0 then p1 in that order, and the interface does
        /// not name what each one applies to.
        /// </summary>
        [Register("setInfoWindowBackScale", "(FF)V", "GetSetInfoWindowBackScale_FFHandler:Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, AndroidMapBinding")]
        void SetInfoWindowBackScale(float p0, float p1);
        [Register("setInfoWindowDisappearAnimation", "(Lcom/amap/api/maps/model/animation/Animation;)V", "GetSetInfoWindowDisappearAnimation_Lcom_amap_api_maps_model_animation_Animation_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, AndroidMapBinding")]
        void SetInfoWindowDisappearAnimation(Com.Amap.Api.Maps.Model.Animation.Animation p0);
        [Register("setInfoWindowMovingAnimation", "(Lcom/amap/api/maps/model/animation/Animation;)V", "GetSetInfoWindowMovingAnimation_Lcom_amap_api_maps_model_animation_Animation_Handler:Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, AndroidMapBinding")]
        void SetInfoWindowMovingAnimation(Com.Amap.Api.Maps.Model.Animation.Animation p0);
        /// <summary>
        /// ()V means no arguments and no result, so a caller gets no signal back through this
        /// binding of whether an animation ran.
        /// </summary>
        [Register("startAnimation", "()V", "GetStartAnimationHandler:Com.Renlera.Amap.Mapcore.Interfaces.IInfoWindowManagerInvoker, AndroidMapBinding")]
        void StartAnimation();
    }

}
