// inner.js - Hilfen der inneren Seiten, die ein Web-View-Control eines Dialogs zeigt (siehe webApp/crafts.js).
// Die Seite meldet sich mit notify(text) beim Dialog (onNotify an das Control aus ?controlId=...);
// der Dialog ruft ihre Funktionen ueber webViewControl_Invoke auf.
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
