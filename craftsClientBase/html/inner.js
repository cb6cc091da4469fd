// inner.js - helpers of the inner pages that a web view control of a dialog shows (see webApp/crafts.js).
// The page reports to the dialog with notify(text) (onNotify to the control from ?controlId=...);
// the dialog calls its functions through webViewControl_Invoke.
var controlId = new URLSearchParams(location.search).get('controlId') || '';
function $(id) { return document.getElementById(id); }
function notify(s) { try { parent.webViewNotify(controlId, s); } catch (e) { console.log('notify', s); } }
function showMessage(s) { $('msg').textContent = s; }
function icon(name) {
	var i = document.createElement('img');
	i.src = 'icons/' + (name || '16menu01').trim() + '.svg';
	i.onerror = function () { i.onerror = null; i.src = 'icons/16menu01.svg'; };
	return i;
}
function item(id, text, img, cmd) {
	var b = document.createElement('button'), s = document.createElement('span');
	b.type = 'button';
	b.dataset.id = id.trim();
	s.textContent = text;
	b.append(icon(img), s);
	b.onclick = function () { notify(cmd + id.trim()); };
	return b;
}
