#!/bin/bash
# 构建两个程序，启动真实的Server，运行Client并检查其输出
cd "$(dirname "$0")" && dotnet build -v q || exit 1
export LANG=C.UTF-8
d=$(mktemp -d); mkfifo $d/in
mono Server/bin/Debug/net48/Server.exe < $d/in > $d/server 2>&1 & pid=$!
exec 3> $d/in  #保持服务器的标准输入打开
for i in $(seq 100); do grep -q 服务器开始监听 $d/server && break; sleep 0.2; done
mono Client/bin/Debug/net48/Client.exe < /dev/null > $d/client 2>&1
kill $pid; exec 3>&-; cat $d/server; echo; cat $d/client
pass=0; fail=0
check() { if grep -Pzq "$2" $d/$1; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAILED: $3"; fi; }
check server '服务器开始监听' 'server banner'
check client '(?s)TcpChannel.*HTTPChannel' 'HelloMethod over both channels'
check client '(?s)alice女士.*bob先生' 'User sent by value'
check client '(?s)carol count:1.*carol count:2.*carol count:3' 'Singleton call count'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
