# End-to-end: the built upgrader fetches a new updater.exe from 127.0.0.1, installs and starts it.
dotnet build -nologo -v q || exit 1
exe=$PWD/bin/Debug/net48/Upgrader.exe
t=$(mktemp -d) && cd "$t" && mkdir -p srv "app dir" MCParodyLauncher/updater
echo 'class U{static void Main(){System.IO.File.Create("ran");}}' > u.cs
mcs -out:srv/updater.exe u.cs
printf '%s\r\n' "$t/app dir" > MCParodyLauncher/updater/path.txt
echo old > "app dir/updater.exe"
python3 -m http.server 8765 -b 127.0.0.1 -d srv >/dev/null 2>&1 & pid=$!
sleep 1
TMPDIR=$t UPDATER_URL=http://127.0.0.1:8765/updater.exe mono "$exe" && for i in 1 2 3 4 5; do [ -e ran ] || sleep 1; done
cmp srv/updater.exe "app dir/updater.exe" && [ -e ran ] && [ ! -e MCParodyLauncher/updater/updater.exe ]; ok=$?
kill $pid
[ $ok = 0 ] && echo '1 passed, 0 failed' || { echo '0 passed, 1 failed'; exit 1; }
