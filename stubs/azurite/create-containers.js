// Creates the blob containers the program uses (aubilleder, audokumenter) in Azurite, the Azure Blob Storage
// emulator that stands in for the storage account on this machine. Azurite does not create containers itself.
// Uses Azurite's published development account (UseDevelopmentStorage=true). Usage: node create-containers.js [port]
const http = require('http'), crypto = require('crypto');
const account = 'devstoreaccount1';
const key = Buffer.from('Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==', 'base64');
const port = Number(process.argv[2] || 10000);

function create(name) {
  return new Promise((resolve, reject) => {
    const date = new Date().toUTCString(), version = '2021-12-02';
    const toSign = ['PUT', '', '', '', '', '', '', '', '', '', '', '',
      `x-ms-date:${date}\nx-ms-version:${version}\n/${account}/${account}/${name}\nrestype:container`].join('\n');
    const signature = crypto.createHmac('sha256', key).update(toSign, 'utf8').digest('base64');
    const req = http.request({ host: '127.0.0.1', port, method: 'PUT', path: `/${account}/${name}?restype=container`,
      headers: { 'x-ms-date': date, 'x-ms-version': version, 'Content-Length': 0,
        Authorization: `SharedKey ${account}:${signature}` } }, res => {
      res.resume();
      // 201 created, 409 already there
      if (res.statusCode === 201 || res.statusCode === 409) resolve(); else reject(new Error(`${name}: HTTP ${res.statusCode}`));
    });
    req.on('error', reject);
    req.end();
  });
}

Promise.all(['aubilleder', 'audokumenter'].map(create))
  .then(() => console.log('containers ready'))
  .catch(e => { console.error(e.message); process.exit(1); });
