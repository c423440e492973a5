// Script side of the Blazor components PullRefresh and InfiniteScroll (src/Blazor/Shared).

// PullRefresh.Initialize(objectRef, elementId): elementId is a selector such as "#app". A downward
// pull that starts while the page is at its top calls back the component's Refresh.
window.PullRefresh = {
    Initialize: function (objectRef, elementId) {
        var element = document.querySelector(elementId);
        if (!element) {
            return;
        }
        var startY = null;
        element.addEventListener('touchstart', function (e) {
            var atTop = (document.scrollingElement || document.documentElement).scrollTop <= 0 && element.scrollTop <= 0;
            startY = atTop ? e.touches[0].clientY : null;
        }, { passive: true });
        element.addEventListener('touchend', function (e) {
            if (startY !== null && e.changedTouches[0].clientY - startY > 60) {
                objectRef.invokeMethodAsync('Refresh');
            }
            startY = null;
        }, { passive: true });
    }
};

// InfiniteScroll.Initialize(objectRef, observerTargetId): observerTargetId is an element id (no
// "#"). Each time that element comes into view the component's TargetReached is called back.
window.InfiniteScroll = {
    Initialize: function (objectRef, observerTargetId) {
        var target = document.getElementById(observerTargetId);
        if (!target) {
            return;
        }
        var observer = new IntersectionObserver(function (entries) {
            if (entries.some(function (entry) { return entry.isIntersecting; })) {
                // A disposed component (page left) rejects the call; stop watching then.
                objectRef.invokeMethodAsync('TargetReached').catch(function () { observer.disconnect(); });
            }
        });
        observer.observe(target);
    }
};
