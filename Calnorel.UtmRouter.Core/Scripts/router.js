// The router's page: server settings and connection status, local UTMs (edit, save) and remote UTMs
// (reassign the port, delete), all through the router's own API.
const $ = id => document.getElementById(id);
const esc = s => String(s == null ? '' : s).replace(/[&<>"]/g, c => ({ '&': '&amp;', '<': '&lt;', '>': '&gt;', '"': '&quot;' })[c]);
const show = e => $('message').textContent = e ? e.message || e : '';

function api(method, url, body) {
    return fetch(url, { method, headers: { 'Content-Type': 'application/json' }, body: body && JSON.stringify(body) })
        .then(r => r.text().then(text => {
            if (!r.ok) throw new Error(r.status + ' ' + text.split('\n')[0]);
            return text ? JSON.parse(text) : null;
        }));
}

let local = [];

function renderLocal() {
    $('local').innerHTML = local.map((u, i) => u._destroy ? '' :
        `<tr><td><input data-i="${i}" data-f="name" value="${esc(u.name)}"></td>` +
        `<td><input data-i="${i}" data-f="address" value="${esc(u.address)}" size="30"></td>` +
        `<td><input data-i="${i}" data-f="isSupportAllowed" type="checkbox"${u.isSupportAllowed ? ' checked' : ''}></td>` +
        `<td><button data-i="${i}">Удалить</button></td></tr>`).join('');
}

$('local').oninput = e => {
    const t = e.target;
    local[t.dataset.i][t.dataset.f] = t.type === 'checkbox' ? t.checked : t.value;
};
$('local').onclick = e => {
    if (e.target.tagName !== 'BUTTON') return;
    local[e.target.dataset.i]._destroy = true;
    renderLocal();
};
$('addLocal').onclick = () => {
    local.push({ id: 0, name: '', address: 'http://localhost:8080', isSupportAllowed: false });
    renderLocal();
};
$('saveLocal').onclick = () => api('POST', 'api/localutms/', local)
    .then(list => { local = list; renderLocal(); show(); }).catch(show);

function loadRemote() {
    return api('GET', 'api/remoteutms/').then(list => {
        $('remote').innerHTML = list.map(u =>
            `<tr><td>${u.port}${u.isPortError ? ' (занят)' : ''}</td><td>${esc(u.name)}</td><td>${u.isActive ? 'да' : 'нет'}</td>` +
            `<td><button data-id="${u.uniqueId}" data-do="reassign">Сменить порт</button> ` +
            `<button data-id="${u.uniqueId}" data-do="delete">Удалить</button></td></tr>`).join('');
    });
}

$('remote').onclick = e => {
    const id = e.target.dataset.id;
    if (!id) return;
    (e.target.dataset.do === 'reassign' ? api('GET', 'api/remoteutms/reassign/' + id) : api('DELETE', 'api/remoteutms/' + id))
        .then(loadRemote).then(() => show()).catch(show);
};

const form = $('settings');
form.onsubmit = e => {
    e.preventDefault();
    api('POST', 'api/serversettings/', { serverAddress: form.serverAddress.value, userName: form.userName.value, password: form.password.value })
        .then(r => show(r && r.error)).catch(show);
};

function loadStatus() {
    api('GET', 'api/serversettings/connectionstatus')
        .then(s => $('status').textContent = s.isConnected ? 'установлено' : s.isConnecting ? 'устанавливается…' : 'нет' + (s.error ? ': ' + s.error : ''))
        .catch(e => $('status').textContent = e.message);
}

api('GET', 'api/serversettings/').then(s => {
    form.serverAddress.value = s.serverAddress || '';
    form.userName.value = s.userName || '';
}).catch(show);
api('GET', 'api/localutms/').then(list => { local = list; renderLocal(); }).catch(show);
loadRemote().catch(show);
loadStatus();
setInterval(loadStatus, 5000);
