// Stand-in for the boiler controller's FTP server: serves a folder (holding Archive/...) on
// 127.0.0.1 and accepts the boiler's FTP login from its settings (Kotel > Nastavení).
// Usage: node server.js FOLDER PORT [USER] [PASSWORD]   (defaults: ADMIN and ADMIN)
const FtpSrv = require('ftp-srv');
const path = require('path');

const [folder, port, user = 'ADMIN', password = 'ADMIN'] = process.argv.slice(2);
if (!folder || !port) {
  console.error('usage: node server.js FOLDER PORT [USER] [PASSWORD]');
  process.exit(2);
}

const server = new FtpSrv({
  url: `ftp://127.0.0.1:${port}`,
  pasv_url: '127.0.0.1',
  pasv_min: 30000,
  pasv_max: 30999,
  anonymous: false,
  greeting: 'Boiler FTP',
  log: require('bunyan').createLogger({ name: 'ftp-boiler', level: 'fatal' }),
});

server.on('login', ({ username, password: given }, resolve, reject) => {
  if (username === user && given === password) resolve({ root: path.resolve(folder) });
  else reject(new Error('Bad login'));
});

server.listen().then(() => console.log('ready'));
process.on('SIGTERM', () => server.close().then(() => process.exit(0)));
