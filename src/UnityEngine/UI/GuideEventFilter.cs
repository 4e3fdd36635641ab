/*
 * An invisible Graphic for guided tutorials that decides which clicks reach the UI beneath it.
 * IsRaycastLocationValid chooses where the overlay catches raycasts. A click it catches arrives at
 * OnPointerClick, and PassEvent raycasts again to forward it either to objects under registered
 * ignore roots or to the single guide target, firing a one-shot Lua handler on the way. Callers
 * set the target, the handler, the ignore list and raycastLocationValid before the click arrives.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
	/// GuideBG的实现，支持点击事件过滤,射线投射过滤
	/// </summary>
	public class GuideEventFilter : Graphic, ICanvasRaycastFilter, IPointerClickHandler
	{
		/// <summary>
		/// Shared by all instances and refilled by GetEventChain on each use so no new list is
		/// allocated; 30 is only the starting capacity.
		/// </summary>
		private static readonly List<Transform> s_InternalTransformList = new List<Transform>(30);

        /// <summary>
        /// Used as a set: only the keys are read, and each value is true.
        /// </summary>
        private Dictionary<GameObject, bool> dictIgnoreGameObject = new Dictionary<GameObject, bool>();  // 忽略点击的UI Object 过滤


	    private bool raycastLocationValid = false;                              // 区域是否可点击

	    private GameObject evtTarget;                                       // 事件触发的目标对象
	    private LuaFunction evtHandler;                                     // 事件触发的回调



		/// <summary>
		/// The dirty calls do nothing and the mesh is emptied, so nothing is drawn while the
		/// Graphic still takes part in raycasts.
		/// </summary>
		public override void SetMaterialDirty() {}
		public override void SetVerticesDirty() {}
		
		protected override void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
		}


	    protected override void OnDestroy()
	    {
	        base.OnDestroy();

	        dictIgnoreGameObject.Clear();
	    }


	    /// <summary>
        /// 设置区域是否可以点击
        /// </summary>
        /// <param name="valid"></param>
        public void SetRaycastLocationValid(bool valid)
        {
            this.raycastLocationValid = valid;
        }


        /// <summary>
        /// 设置事件接收目标对象
        /// </summary>
        /// <param name="target"></param>
        public void SetEventTarget(GameObject target)
        {
            this.evtTarget = target;
        }


        /// <summary>
        /// 设置事件触发回调
        /// </summary>
        /// <param name="func"></param>
        public void SetEventTargetHandler(LuaFunction func)
        {
            this.evtHandler = func;
        }

        /// <summary>
        /// 添加射线投射过滤GameObject
        /// </summary>
        /// <param name="go"></param>
	    public void AddIgnoreGameObject(GameObject go)
	    {
            // Null and duplicate objects are ignored without any message.
            if (go == null || this.dictIgnoreGameObject.ContainsKey(go))
	            return;

           this.dictIgnoreGameObject.Add(go,true);
	    }


        /// <summary>
        /// 移除射线投射过滤GameObject
        /// </summary>
        /// <param name="go"></param>
        public void RemoveIgnoreGameObject(GameObject go)
	    {
            if (go == null || !this.dictIgnoreGameObject.ContainsKey(go))
	            return;

            this.dictIgnoreGameObject.Remove(go);
	    }


        public void OnPointerClick(PointerEventData eventData)
	    {
            this.PassEvent(eventData, ExecuteEvents.pointerClickHandler);
        }


        /// <summary>
        /// 事件派发
        /// </summary>
        /// <param name="data"></param>
        /// <param name="handler"></param>
        /// <typeparam name="T"></typeparam>
	    private void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> handler) where T : IEventSystemHandler
	    {
            List<RaycastResult> results = new List<RaycastResult>();
            // Raycasts again with the same pointer data to find the objects that lie under the
            // overlay.
            EventSystem.current.RaycastAll(data, results);

	        for (int index = 0; index < results.Count; index++)
	        {
	            GameObject curGameObject = results[index].gameObject;
	            // The overlay itself is skipped, or the click would come back to OnPointerClick.
	            if (curGameObject == gameObject)
	            {
	                continue;
	            }

	            var curTrans = curGameObject.transform;
	            
                // 检测哪种事件被触发会穿透到下层
                while (curTrans != null)
                {
                    // A hit counts as ignored when it or any of its ancestors is registered; the
                    // click then bubbles up from that hit through ExecuteHierarchy, and the first
                    // object that handles it ends the dispatch.
                    if (dictIgnoreGameObject.ContainsKey(curTrans.gameObject))
                    {
                        if (ExecuteEvents.ExecuteHierarchy(curGameObject, data, handler))
                            return;
                    }

                    curTrans = curTrans.parent;
                }
            }


	        // With no target set, a click that no ignored object handled is swallowed.
	        if (evtTarget == null)
	        {
	            return;
	        }
            else if (evtTarget == gameObject)
            {
                // When the overlay itself is the target, any click it receives completes the guide
                // step.
                if (evtHandler != null)
                {
                    // 当前操作后，此次引导需要一个操作结果确认
                    var fv = evtHandler;
                    // The handler is cleared before it runs, so it fires once, and a handler set
                    // from inside the callback is kept.
                    evtHandler = null;
                    fv.Call();
                }

                return;
            }
            else
            {
                // The first hit whose ancestor chain contains the target wins, which lets a click
                // on a child of the target count as a click on the target.
                for (int i = 0; i < results.Count; i++)
                {
                    if (results[i].gameObject == gameObject)
                    {
                        continue;
                    }

                    // 获取射线投射的热点链
                    GetEventChain(results[i].gameObject, s_InternalTransformList);

                    // 看看结果列表中是否包括目标
                    if (s_InternalTransformList.IndexOf(evtTarget.transform) != -1)
                    {
                        // The Lua handler runs first, and then Execute delivers the click to the
                        // target object itself rather than to the deepest hit.
                        var sender = evtTarget;

                        Debug.Log("====>> Target Handled：" + evtTarget);

                        // 当前操作后，此次引导需要一个操作结果确认
                        if (evtHandler != null)
                        {
                            var fv = evtHandler;
                            evtHandler = null;
                            fv.Call();
                        }

                        
                        // 消息分发，真正触发点击
                        ExecuteEvents.Execute(sender, data, handler);

                        return;
                    }
                }
            }

	        // Reached when no hit lies under the target, so the click is swallowed.
	        Debug.LogWarning("====>> GuideEventFilter Target not Found!");
        }


        /// <summary>
        /// 事件传递链
        /// </summary>
        /// <param name="root"></param>
        /// <param name="eventChain"></param>
	    private static void GetEventChain(GameObject root, IList<Transform> eventChain)
	    {
	        // The chain holds the object itself and then each parent up to the root, in that
	        // order.
	        eventChain.Clear();

	        if (root == null)
	            return;

	        var t = root.transform;
	        while (t != null)
	        {
	            eventChain.Add(t);
	            t = t.parent;
	        }
	    }
        

        /// <summary>
        /// With raycastLocationValid true the overlay catches every point; with false it catches
        /// only points inside the target's rectangle, so clicks elsewhere reach the UI underneath
        /// and clicks on the target are forwarded by PassEvent.
        /// </summary>
        public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            if (!this.raycastLocationValid)
            {
                if (evtTarget != null && RectTransformUtility.RectangleContainsScreenPoint(evtTarget.GetComponent<RectTransform>(), screenPoint, eventCamera))
                    return true;
            }

            return this.raycastLocationValid;
        }
    }
}
